/*
 * Holds one advert as the screens show it: display text, tracking ids, search context and a set of
 * boolean flags, each stored as a plain auto-property. The copy constructor lets a caller take a
 * property-by-property duplicate of an existing view. Five display-facing properties carry the
 * Loggable attribute with Use set to true.
 */
using System;
using System.Runtime;

namespace VALLAREN.BL.Core
{
	public class AdvertObjectView
	{
        public AdvertObjectView()
        {
        }

        /// <summary>
        /// Copies all 35 properties one by one. Each is a string, bool or DateTime, so the copy
        /// shares no mutable state with the source. A null item throws NullReferenceException on
        /// the first read. Any property added to the class must also be added here, or copies will
        /// leave it at its default.
        /// </summary>
        public AdvertObjectView(AdvertObjectView item) {
            Id = item.Id;
            Title = item.Title;
            Company = item.Company;
            IsFavourite = item.IsFavourite;
            Website = item.Website;
            PublishDate = item.PublishDate;
            Location = item.Location;
            Url = item.Url;
            PageviewUUID = item.PageviewUUID;
            VisitUUID = item.VisitUUID;
            PostgresId = item.PostgresId;
            ClickInfo = item.ClickInfo;
            ViewDetails = item.ViewDetails;
            ExpiredText = item.ExpiredText;
            PromotedText = item.PromotedText;
            TitleOriginal = item.TitleOriginal;
            Type = item.Type;
            SaveDate = item.SaveDate;
            IsExpired = item.IsExpired;
            IsOrganic = item.IsOrganic;
            IsSponsored = item.IsSponsored;
			IsCourses = item.IsCourses;
			IsPromoted = item.IsPromoted;
            IsZeroResult = item.IsZeroResult;
            IsDirectEmployer = item.IsDirectEmployer;
            IsRecruiter = item.IsRecruiter;
            IsJobBoard = item.IsJobBoard;
            IsNew = item.IsNew;
            IsPublishDateShowable = item.IsPublishDateShowable;
            SearchTerm = item.SearchTerm;
            SearchWhere = item.SearchWhere;
            DirectEmployerText = item.DirectEmployerText;
            NewAdvertText = item.NewAdvertText;
            SortBy = item.SortBy;
            Radius = item.Radius;
        }
		public string Id
		{
			get;
            set;

		}

        /// <summary>
        /// Loggable with Use = true appears only on Title, Company, IsFavourite, Website and IsNew
        /// in this class; the other properties carry no such mark.
        /// </summary>
        [Loggable(Use = true)]
		public string Title
		{
			get;
			set;

		}

        [Loggable(Use = true)]
		public string Company
		{
			get;
			set;

		}

        [Loggable(Use = true)]
		public bool IsFavourite
		{
			get;
			set;
		}

        [Loggable(Use = true)]
        public string Website
        {
            get;
            set;
        }

        /// <summary>
        /// The publish date is kept as a raw string, with no parsing or format check here;
        /// IsPublishDateShowable is a separate flag and is not derived from it.
        /// </summary>
        public string PublishDate
		{
			get;
			set;

		}

        public string Location
		{
			get;
			set;

		}

        public string Url
		{
			get;
			set;
		}

		public string PageviewUUID
		{
			get;
			set;

		}

		public string VisitUUID
		{
			get;
			set;

		}

		public string PostgresId
		{
			get;
			set;

		}

		public string ClickInfo
		{
			get;
			set;

		}

		public string ViewDetails
		{
			get;
			set;

		}

		public string ExpiredText
		{
			get;
			set;

		}

		public string PromotedText
		{
			get;
			set;

		}

		public string TitleOriginal
		{
			get;
			set;

		}

		public string Type
		{
			get;
			set;

		}

		/// <summary>
		/// SaveDate is the only DateTime here; if it is never set, it stays at DateTime.MinValue.
		/// </summary>
		public DateTime SaveDate
		{
			get;
			set;

		}

		public bool IsExpired
		{
			get;
			set;

		}

		public bool IsOrganic
		{
			get;
			set;
		}

		public bool IsSponsored
		{
			get;
			set;

		}

		public bool IsPromoted
		{
			get;
			set;
		}

        public bool IsCourses
        {
            get;
            set;
        }

		public bool IsZeroResult
		{
			get;
			set;

		}

		public bool IsDirectEmployer
		{
			get;
			set;

		}

		public bool IsRecruiter
		{
			get;
			set;

		}

        public bool IsJobBoard
        {
            get;
            set;

        }

        [Loggable(Use = true)]
		public bool IsNew
		{
			get;
			set;
		}

		public bool IsPublishDateShowable
		{
			get;
			set;
		}

		public string SearchTerm
		{
			get;
			set;
		}

		public string SearchWhere
		{
			get;
			set;
		}

		public string DirectEmployerText
		{
			get;
			set;
		}

		public string NewAdvertText
		{
			get;
			set;
		}

        public string SortBy
        {
            get;
            set;
        }

		public string Radius
		{
			get;
			set;
		}


	}
}
