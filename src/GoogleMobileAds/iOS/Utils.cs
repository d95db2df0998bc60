#if UNITY_IPHONE || UNITY_EDITOR
using GoogleMobileAds.Common;

using System;
using System.Collections.Generic;

namespace GoogleMobileAds.iOS
{
    internal class Utils
    {

        public Utils()
        {
        }

        public static IntPtr BuildAdRequest(GoogleMobileAds.Api.AdRequest request)
        {
            IntPtr GADRequest = Externs.GADUCreateRequest();
            foreach (string keyword in request.Keywords)
            {
                Externs.GADUAddKeyword(GADRequest, keyword);
            }
            foreach (string testDevice in request.TestDevices)
            {
                Externs.GADUAddTestDevice(GADRequest, testDevice);
            }
            if (request.Birthday != null)
            {
                DateTime date = (DateTime)request.Birthday;
                Externs.GADUSetBirthday(GADRequest, date.Year, date.Month, date.Day);
            }
            if (request.Gender != null)
            {
                Externs.GADUSetGender(GADRequest, (int)request.Gender);
            }
            if (request.TagForChildDirectedTreatment != null)
            {
                Externs.GADUTagForChildDirectedTreatment(
                    GADRequest, (bool)request.TagForChildDirectedTreatment);
            }
            foreach (KeyValuePair<string, string> extra in request.Extras)
            {
                Externs.GADUSetExtra(GADRequest, extra.Key, extra.Value);
            }
            return GADRequest;
        }
    }
}
#endif
