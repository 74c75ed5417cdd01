/*
 * Pairs an advert with one of seventeen template kinds, so list entries for adverts, banners,
 * alerts and placeholders can share one model.
 */
using System;
using System.Runtime;

namespace VALLAREN.BL.Core
{
	public class MultiItemTemplateModel
	{
        /// <summary>
        /// Members take the implicit values 0 to 16 in order, so ItemView is 0 and is the default
        /// of Type; reordering changes any stored numeric value.
        /// </summary>
        public enum MultiItemTemplate
        {
            ItemView,
            PromotedView,
            DirectEmployerView,
            NewItemView,
            BannerViewNative,
            BannerViewDisplay,
            CompletedView,
            ZeroResultView,
            ZeroResultViewFromFilter,
            EmailViewAlert,
            SocialViewAlert,
            AlreadyRegisteredAlert,
            OpenEmailAlert,
            WelcomeAlert,
            CoursesView,
            EmailAndSocialViewAlert,
            PlaceholderTitleView
        }
        public AdvertObjectView Item { get; set; }

        public MultiItemTemplateModel.MultiItemTemplate Type { get; set; }
	}
}
