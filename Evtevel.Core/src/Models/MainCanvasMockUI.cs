/*
 * Keeps three colour strings for a mock main canvas in the settings store. The constructor loads
 * them. Save copies them from an application template's general and header attributes and then
 * sets the Exist flag. Both paths swallow exceptions, and a null settings object turns both into
 * no-ops.
 */
using Cheesebaron.MvxPlugins.Settings.Interfaces;
using Synolor.Core.Templates;

namespace Evtevel.Core.Models
{
    public class MainCanvasMockUI
    {
        public MainCanvasMockUI(ISettings settings)
        {
            _settings = settings;
            Load();
        }

        public string McBackgroundColor { get; private set; }
        public string HeaderBackgroundColor { get; private set; }
        public string HeaderTitleColor { get; private set; }

        private ISettings _settings;
        public const string ExistString = "MockUI.Exist";
        private const string McBackgroundColorString = "MockUI.McBackgroundColor";
        private const string HeaderBackgroundColorString = "MockUI.HeaderBackgroundColor";
        private const string HeaderTitleColorString = "MockUI.HeaderTitleColor";

        private void Load()
        {
            if (_settings == null)
            {
                return;
            }

            try
            {
                // null is passed as the default for each key. An exception leaves the remaining
                // properties unset.
                McBackgroundColor = _settings.GetValue<string>(McBackgroundColorString, null);
                HeaderBackgroundColor = _settings.GetValue<string>(HeaderBackgroundColorString, null);
                HeaderTitleColor = _settings.GetValue<string>(HeaderTitleColorString, null);
            }
            catch (System.Exception)
            {
            }
        }

        public void Save(SynolorApplication attrs)
        {
            if (_settings == null)
            {
                return;
            }

            try
            {
                _settings.AddOrUpdateValue(McBackgroundColorString, attrs.General.GeneralAttrs.BackgroundColor);
                _settings.AddOrUpdateValue(HeaderBackgroundColorString, attrs.Header.Attributes.BackgroundColor);
                // The title colour is the second comma-separated entry: "a,b,c" gives "b". With
                // fewer than two entries the index throws, and the catch ends Save at this point.
                _settings.AddOrUpdateValue(HeaderTitleColorString, attrs.Header.Attributes.TitleAttributes.Split(new char[] { ',' })[1]);
                // Exist is written last, so it is only set after all three colours have been
                // stored.
                _settings.AddOrUpdateValue(ExistString, true);
            }
            catch (System.Exception)
            {
            }
        }
    }

}
