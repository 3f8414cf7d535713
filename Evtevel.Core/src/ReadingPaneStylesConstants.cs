/*
 * Holds two inline CSS style sheets for a native reading pane, one for tablets and one for phones,
 * both scoped to the element with id rparticle. They share most rules: hidden horizontal body
 * overflow, a floated headline image and inline images at half width, a gray-bordered tout
 * placeholder, a highlighted tout hint box, and text sizes and colours. Both also include a media
 * query that turns images into full-width blocks on devices up to 480px wide. They differ in
 * heights, margins and title size, and the phone sheet has extra rules of its own.
 */
namespace Evtevel.Core
{
    /// <summary>
    /// Every piece is a string literal, so each + chain forms one compile-time constant. The
    /// closing braces, semicolons and trailing spaces at the ends of pieces keep declarations and
    /// rules apart once the pieces are joined.
    /// </summary>
    public class ReadingPaneStylesConstants
    {
        #region NativeReadingPane Css Styles

        /// <summary>
        /// In the tablet sheet the tout placeholder is 700px tall, the tout margin wrapper gets
        /// 20px side margins, and the first title style uses 18pt. In the tout hint rule, the later
        /// margin:10px overrides the earlier margin: 0 0 10px 0, so the box has 10px on every side.
        /// Inside the 480px query, headline images become full width with a 20px bottom margin, and
        /// the float from the base rule still applies.
        /// </summary>
        public const string DEFAULT_TABLET_CSS = "html,body{overflow-x:hidden;} " +
                                            "#rparticle .rumbleheadlineimage{float:left;width:50%;margin: 0 15px 10px 0;} " +
                                            "#rparticle .rumbleheadlineimage img{display:block;max-width:100%;width:100%} " +
                                            "#rparticle{padding:20px 20px 50px 20px;text-align:left;color: #333;font-size:16px;line-height:24px;font-weight:200;} " +
                                            "#rparticle .toutPlace{width:100%;height:700px;text-align:center;margin: 20px 0 30px 0;border-top:1px solid gray;border-bottom:1px solid gray;padding-bottom:50px;clear:both;} " +
                                            "#rparticle .toutHint {"+
                                            "padding: 3px;"+
                                            "font-size: 13px;" +
                                            "font-weight: bold;" +
                                            "text-align: center;" +
                                            "background: #ffee99;" +
                                            "color: maroon;" +
                                            "margin: 0 0 10px 0;" +
                                            "-webkit-box-shadow: 0 0 5px 1px orange;" +
                                            "box-shadow: 0 0 5px 1px orange; " +
                                            "-webkit-border-radius: 3px;" +
                                            "border-radius: 3px;" +
                                            "margin:10px;} " +
                                            "#rparticle img{float:left;max-width:50%;height:auto;margin:0 15px 10px 5px;padding-top:20px;} " +
                                            "@media only screen and (max-device-width : 480px) { "+
                                            "#rparticle .rumbleheadlineimage {width:100%;margin: 0 0 20px 0;} "+
                                            "#rparticle img{display: block;width:100%;max-width:100%;height:auto;margin:auto;padding:20px 0 10px 0;clear:both;}"+
                                            "} " +
                                            "#rparticle .toutMrg{height:100%;margin:0 20px 0 20px;overflow:hidden;} " +
                                            "#rparticle a{text-decoration:none;overflow:hidden;} " +
                                            "#rparticle .rumbletitle1{font-family: 'Helvetica Neue', sans-serif; font-size: 18pt; font-style: normal; font-variant: normal; font-weight: 200; line-height: 1.4em; margin-bottom:1em;} " +
                                            "#rparticle .rumbletitle3,#rparticle .rumbletitle2{font-family:Helvetica;font-size:14px;color:#333;} " +
                                            "#rparticle .imgLine{padding:0px;} #rparticle .rumbletitle3{color:#333;margin:5px 0 5px 0;} " +
                                            "#rparticle p{font-size:16px;color:#333;margin:20px 0;line-height:24px;font-weight:normal;} " +
                                            "#rparticle iframe{border:0}";

        #endregion

        #region NativeReadingPane Css Styles

        public const string DEFAULT_PHONE_CSS = "html,body{overflow-x:hidden;} " +
                                            "#rparticle .rumbleheadlineimage{float:left;width:50%;margin: 0 15px 10px 0;} " +
                                            "#rparticle .rumbleheadlineimage img{display:block;max-width:100%;width:100%} " +
                                            "#rparticle{padding:20px 20px 50px 20px;text-align:left;color: #333;font-size:16px;line-height:24px;font-weight:200;} " +
                                            "#rparticle .toutPlace{width:100%;height:500px;text-align:center;margin: 20px 0 30px 0;border-top:1px solid gray;border-bottom:1px solid gray;padding-bottom:50px;clear:both;} " +
                                            "#rparticle .toutHint {" +
                                            "padding: 3px;" +
                                            "font-size: 13px;" +
                                            "font-weight: bold;" +
                                            "text-align: center;" +
                                            "background: #ffee99;" +
                                            "color: maroon;" +
                                            "margin: 0 0 10px 0;" +
                                            "-webkit-box-shadow: 0 0 5px 1px orange;" +
                                            "box-shadow: 0 0 5px 1px orange; " +
                                            "-webkit-border-radius: 3px;" +
                                            "border-radius: 3px;" +
                                            "margin:10px;} " +
                                            "#rparticle img{float:left;max-width:50%;height:auto;margin:0 15px 10px 5px;padding-top:20px;}" +
                                            "@media only screen and (max-device-width : 480px) { " +
                                            "#rparticle .rumbleheadlineimage {width:100%;margin: 0 0 20px 0;} " +
                                            "#rparticle .toutPlace{height:300px;} "+
                                            "#rparticle img{display: block;width:100%;max-width:100%;height:auto;margin:auto;padding:20px 0 10px 0;clear:both;}" +
                                            "} " +
                                            
                                            "#rparticle .toutMrg{height:100%; overflow:hidden;} " +
                                            "#rparticle a{text-decoration:none;overflow:hidden;} " +
                                            "#rparticle .rumbletitle1{font-family: 'Helvetica Neue', sans-serif; font-size: 15.5pt; font-style: normal; font-variant: normal; font-weight: 200; line-height: 1.4em; margin-bottom: 1em;} " +
                                            "#rparticle .rumbletitle3,#rparticle .rumbletitle2{font-family:Helvetica;font-size:14px;color:#333;} " +
                                            "#rparticle .imgLine{padding:0px;} " +
                                            "#rparticle .rumbletitle3{color:#333;margin:5px 0 5px 0;} " +
                                            "#rparticle p{font-size:16px;color:#333;margin:20px 0;line-height:24px;font-weight:normal;} " +
                                            "#rparticle iframe{border:0} " +
                                            "#widgetWochit { position:relative; left:-20px; }" +
                                            ".trackable_sharing a{" +
                                            " float: left;" +
                                            " padding-left: 1%; " +
                                            "} " +
                                            ".trackable_sharing div{" +
                                            " height: 100%; " +
                                            "}";

        #endregion
    }
}
