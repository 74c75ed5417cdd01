/*
 * Points MvvmCross JSON localization at "TextResources/Languages" in the "VALLAREN.BL.Core"
 * namespace, and maps the single text key "BaseViewModel" to the "Translations" file.
 */
using System.Collections.Generic;
using MvvmCross.Plugins.JsonLocalization;

namespace VALLAREN.BL.Core
{
    public class TextProviderBuilder : MvxTextProviderBuilder
    {
        public TextProviderBuilder() : base("VALLAREN.BL.Core", "TextResources/Languages")
        {
        }

        protected override IDictionary<string, string> ResourceFiles
        {
            get
            {
                var fileDictionary = new Dictionary<string, string>();
                fileDictionary.Add("BaseViewModel", "Translations");

                return fileDictionary;
            }
        }
    }
}
