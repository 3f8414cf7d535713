using System;
using PortableRazor;

namespace Evtevel.Core
{
    using Evtevel.Core.Models;
    using PortableRazor.Web.Mvc;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorTemplatePreprocessor", "2.6.0.0")]
    public class SurveyView : ViewBase
    {
#line hidden
        public SurveyView()
        {
        }
        public Survey Model { get; set; }
        public override void Execute()
        {
            WriteLiteral("\n<html>\n\t<head>\n\t\t<meta charset=\"UTF-8\" />\n\t\t<meta name=\"viewport\" content=\"initial-s" +
                    "cale=1.0, maximum-scale=1.0, user-scalable=no\">\n\t\t<title>Survey</title>\n\t\t<style>" +
                    "\n\t\tform {\n\t\t\tfont-family: \"Helvetica\",\"Roboto\",Serif;\n\t\t\tline-height: 18px;\n\t\t\tma" +
                    "rgin: auto;\n\t\t\twidth: 280px;\n\t\t\tcolor: #777777;\n\t\t\tfont-size: 16px;\n\t\t}\n\n\t\th2 {\n\t\t" +
                    "\tcolor: black;\n\t\t\tfont-size: 17px;\n\t\t\ttext-align: center;\n\t\t\tmargin: 17px 0 9px 0;\n\t\t" +
                    "}\n\n\t\th3 {\n\t\t\tcolor: black;\n\t\t\tfont-size: 17px;\n\t\t\tmargin: 13px 0 9px 0;\n\t\t}\n\n\t\t.hr " +
                    "{\n\t\t\tbackground: #cccccc;\n\t\t\toverflow: hidden;\n\t\t\theight: 1px;\n\t\t}\n\n\t\t.cancel, .ne" +
                    "xt {\n\t\t\tdisplay: block;\n\t\t\tfloat: left;\n\t\t\ttext-align: center;\n\t\t\twidth: 140px;\n\t\t\t" +
                    "font-size: 19px;\n\t\t\tline-height: 55px;\n\t\t\theight: 100%;\n\t\t}\n\n\t\t.cancel {\n\t\t\tcolor" +
                    ": #cccccc;\n\t\t}\n\n\t\t.next {\n\t\t\ttext-decoration: none;\n\t\t\tcolor: #7999f4;\n\t\t\tfont-weig" +
                    "ht:bold;\n\t\t}\n\n\t\tinput {\n\t\t\tcolor: #4071ac;\n\t\t}\n\n\t\t.buttons {\n\t\t\tposition: absolu" +
                    "te;\n            height: 55px;\n            bottom: 0;\n\t\t}\n\n\t\t.page {\n\t\t\theight: 250px;\n" +
                    "\t\t\tfloat: left;\n\t\t}\n\n\t\t.option {\n\t\t\tdisplay: block;\n\t\t\tfloat: left;\n\t\t\tmin-width: 130" +
                    "px;\n\t\t\theight: 20px;\n\t\t\tpadding: 7px 0;\n\t\t\toverflow: hidden;\n\t\t}\n\t\t.option:nth-child" +
                    "(odd) {\n\t\t\tmin-width: 140px;\n\t\t}\n\t\t.option input {\n\t\t\tmargin: 0 5px 0 10px;\n\t\t}\n" +
                    "\t\tinput[type=text] {\n\t\t\ttext-align: center;\n\t\t\tfont-size: 14px;\n\t\t\tfont-style: itali" +
                    "c;\n\t\t\tcolor: #bdbdbd;\n\t\t\tborder: none;\n\t\t\tbackground: #f2f2f2;\n\t\t\twidth: 100%;\n\t\t\th" +
                    "eight: 40px;\n\t\t}\n\t\t.hidden {\n\t\t\tdisplay:none;\n\t\t}\n\t</style>\n\t</head>\n\t<body>\n");
             using(Html.BeginForm("OnSubmit"+Model.Name, Model.Name, null, HtmlHelper.FormMethod.Get, new { @id = "Survey" })) { 
            WriteLiteral("\t\t\t<h2><span style=\"white-space: pre-line\">");

            
            #line 84 "SurveyView.cshtml"
                      Write(Model.Header);

            
            #line default
            #line hidden
            WriteLiteral("</span></h2>\n\t\t\t<div class=hr></div>\n");

            
            #line 86 "SurveyView.cshtml"
             
                int pageId = 0;
                foreach (SurveyItem item in Model.Items)
                {

            
            #line default
            #line hidden
            WriteLiteral("\t\t\t\t<div id=\"page_");

            
            #line 90 "SurveyView.cshtml"
                          Write(pageId);

            
            #line default
            #line hidden
            WriteLiteral("\" class=\"page hidden\">\n");

            WriteLiteral("\t\t\t\t\t<h3>");

            
            #line 91 "SurveyView.cshtml"
                    Write(Html.Raw(item.Question.Replace("\n", "<br/>")));

            
            #line default
            #line hidden
            WriteLiteral("</h3>");

            WriteLiteral("<br/>\n");

            
            #line 92 "SurveyView.cshtml"
                     foreach (String option in item.Options)
                    {

            
            #line default
            #line hidden
            WriteLiteral("\t\t\t\t\t\t<span class=\"option\">\n");

            
            #line 94 "SurveyView.cshtml"
                           if (item.AnswerType == SurveyAnswerType.RadioButton) {

            
            #line default
            #line hidden
            
            #line 95 "SurveyView.cshtml"
                            Write(Html.RadioButton(item.Name.Replace(" ", String.Empty), option));

            
            #line default
            #line hidden
            
            #line 95 "SurveyView.cshtml"
                                                                                             Write(option);

            
            #line default
            #line hidden
            
            #line 96 "SurveyView.cshtml"
                           } else if (item.AnswerType == SurveyAnswerType.CheckBox) {

            
            #line default
            #line hidden
            
            #line 97 "SurveyView.cshtml"
                            Write(Html.CheckBox(option.Replace(" ", String.Empty)));

            
            #line default
            #line hidden
            
            #line 97 "SurveyView.cshtml"
                                                                                  Write(option);

            
            #line default
            #line hidden
            
            #line 98 "SurveyView.cshtml"
                           }

            
            #line default
            #line hidden
            WriteLiteral("\n\t\t\t\t\t\t</span>\n");

            
            #line 100 "SurveyView.cshtml"
                    }

            
            #line default
            #line hidden
            
            #line 101 "SurveyView.cshtml"
                     if (item.AnswerType == SurveyAnswerType.TextBox) {

            
            #line default
            #line hidden
            
            #line 103 "SurveyView.cshtml"
                   Write(Html.TextBox(item.Name.Replace(" ", String.Empty), "", new { placeholder = item.Name } ));

            
            #line default
            #line hidden
            
            #line 105 "SurveyView.cshtml"
                     }

            
            #line default
            #line hidden
            WriteLiteral("\n\t\t\t\t</div>\n");

            
            #line 108 "SurveyView.cshtml"
                    pageId++;
                }

            
            #line default
            #line hidden
            WriteLiteral("\t\t\t<div class=\"buttons\">\n");

            WriteLiteral("\t\t\t\t");

            
            #line 110 "SurveyView.cshtml"
           Write(Html.ActionLink("No, Thanks", "CloseForm", null, null, new { @class = "cancel" }));

            
            #line default
            #line hidden
            WriteLiteral("\n\t\t\t\t<a href=\"javascript:next()\" class=\"next\">Next ></a>\n\t\t\t</div>\n");

            
            #line 113 "SurveyView.cshtml"
               }

            
            #line default
            #line hidden
            WriteLiteral("\n\t\t<script>\n\t\t\tcurPageId = 0;\n\t\t\tvar pages = document.getElementsByClassName('page');\n\t\t\tpages[0].className = 'page';\n\n" +
                    "\t\t\tfunction next() {\n\t\t\t\tif (curPageId == pages.length - 1) {\n\t\t\t\t\tdocument.Survey.submit();\n\t\t\t\t\treturn;\n\t\t\t\t}\n\n" +
                    "\t\t\t\tcurPageId++;\n\t\t\t\tfor (var i = 0; i < pages.length; i++)\n\t\t\t\t\tpages[i].className = (i == curPageId) ? 'page' : 'page hidden';\n\t\t\t\t\n" +
                    "\t\t\t\tif (curPageId == pages.length - 1)\n\t\t\t\t\tdocument.getElementsByClassName('next')[0].innerText = 'Submit';\n\t\t\t}\n" +
                    "\t\t</script\n\t</body>\n</html>\n");
        }
    }
}
