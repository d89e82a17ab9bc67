using System;
using System.Collections.Generic;
using Akavache;
using Newtonsoft.Json;

#if ANDROID

namespace Talrolio.Native.App.Config
{
	public class AppPreferences
	{
		public AppPreferences()
		{
            DataPlusSuppressedFields = new Dictionary<string, List<string>>();
        }

        public DateTime? LastTranslationCheck { get; set; }

        public string PreferredCulture { get; set; }

        public Guid? RecentFactionID { get; set; }

        public Dictionary<string, List<string>> DataPlusSuppressedFields { get; set; }

		public String DefaultForumTab {get;set;}

        public Boolean HideFab { get; set; }

        public Boolean HideSurvey { get; set; }
	};

    public class SurveyInfo
    {
        public SurveyInfo()
        {
        }

        public int ShownCount { get; set; }
    };
}
#endif
