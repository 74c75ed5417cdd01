/*
 * Holds one saved search for display, with an id, the what and where terms, a new-job string and a
 * selection flag.
 */
using Newtonsoft.Json;
using System.Runtime;

namespace VALLAREN.BL.Core
{
    public class JobSeekerSearchesObjectView
    {
        public int Id
        {
            get;
            set;
        }

        /// <summary>
        /// Newtonsoft.Json reads and writes this as "what", and SearchWhere as "where", instead of
        /// the property names.
        /// </summary>
        [JsonProperty(PropertyName = "what")]
        public string SearchWhat
        {
            get;
            set;
        }

        [JsonProperty(PropertyName = "where")]
        public string SearchWhere
        {
            get;
            set;
        }

        public string NewJob
        {
            get;
            set;
        }

        public bool IsSelected
        {
            get;
            set;
        }

        public JobSeekerSearchesObjectView()
        {
        }

        /// <summary>
        /// newjob defaults to an empty string and IsSelected starts false, so a newly built entry
        /// is unselected.
        /// </summary>
        public JobSeekerSearchesObjectView(int id, string searchWhat, string searchWhere, string newjob = "")
        {
            Id = id;
            SearchWhat = searchWhat;
            SearchWhere = searchWhere;
            NewJob = newjob;
            IsSelected = false;
        }

	}
}
