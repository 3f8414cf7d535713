namespace Evtevel.Core
{
	/// <summary>
	/// How a survey question is answered.
	/// </summary>
	public enum SurveyAnswerType
	{
		RadioButton,
		CheckBox,
		TextBox
	}
}
