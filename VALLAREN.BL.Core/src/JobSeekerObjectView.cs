/*
 * Holds a job seeker's id and email together with one search's what and where terms.
 */
namespace VALLAREN.BL.Core
{
	public class JobSeekerObjectView
	{      
        public JobSeekerObjectView()
        {
        }

        /// <summary>
        /// Sets all four values from the matching parameters; the empty constructor leaves each
        /// null.
        /// </summary>
        public JobSeekerObjectView(string id, string email, string searchWhat, string searchWhere)
        {
            Id = id;
            Email = email;
            SearchWhat = searchWhat;
            SearchWhere = searchWhere;
        }

		public string Id
		{
			get;
			set;
		}

		public string Email
		{
			get;
			set;
		}

		public string SearchWhat
		{
			get;
			set;
		}

        public string SearchWhere
        {
            get;
            set;
        }
	}
}
