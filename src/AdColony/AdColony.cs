using System;

namespace AdColony
{
    public enum AdOrientationType
    {
        /// <summary>
        /// Values are set explicitly, so reordering the members keeps the numbers passed to the
        /// SDK.
        /// </summary>
        AdColonyOrientationPortrait  = 0, ///< The ad can only play in portrait mode.
        AdColonyOrientationLandscape = 1, ///< The ad can only play in landscape mode.
        AdColonyOrientationAll       = 2  ///< The ad can play in both portrait and landscape mode.
    };

    public enum AdZoneType
    {
        /// <summary>
        /// Values are set explicitly here as well: interstitial 0, banner 1, native 2.
        /// </summary>
        AdColonyZoneTypeInterstitial=0, ///< Request a traditional fullscreen ad.
        AdColonyZoneTypeBanner      =1, ///< Request a dynamically loading banner ad.
        AdColonyZoneTypeNative      =2  ///< Request a native ad, based on your custom XMLNode.
    };

    public enum AdMetadataGenderType
    {
        /// <summary>
        /// Unknown comes first, so it is the default value of an unset field.
        /// </summary>
        Unknown, ///< Unknown gender.
        Male,    ///< Male gender.
        Female   ///< Female gender.
    };

    public enum AdMetadataMaritalStatusType
    {
        Unknown, ///< Unknown marital status.
        Single,  ///< Single User Status.
        Married  ///< Married User Status.
    };

    public enum AdMetadataEducationLevelType
    {
        Unknown,          ///< Unknown education level.
        GradeSchool,      ///< Grade School education level.
        SomeHighSchool,   ///< Some High School education level.
        HighSchool,       ///< High School education level.
        SomeCollege,      ///< Some College education level.
        AssociateDegree,  ///< Associate Degree education level.
        BachelorDegree,   ///< Bachelor Degree education level.
        GraduateDegree    ///< Graduate Degree education level.
    };

    public enum AdsIAPEngagementType
    {
        AdColonyIAPEngagementEndCard,          ///< Requests engaging end card VC from Adcolony for IAP.
        AdColonyIAPEngagementOverlay           ///< Requests an overlay VC from Adcolony for IAP.
    };

    /// <summary>
    /// Flag values can be combined with |. None (0) means no flag is set.
    /// </summary>
    [Flags]
    public enum PubServicesPushNotificationType
    {
        None = 0,
        Badge = 0x1,
        Sound = 0x2,
        Alert = 0x4
    };

    [Flags]
    public enum PubServicesNotificationType
    {
        /// <summary>
        /// Toast (1) and Modal (2) are separate bits, so both can be set together as 3.
        /// </summary>
        None = 0,
        Toast = 0x1,
        Modal = 0x2
    };

    public enum PubServicesStatusType
    {
        /// <summary>
        /// Unknown is 0 and the default. The other members follow in order, so Banned is 7.
        /// </summary>
        Unknown = 0,
        Unavailable,
        Connecting,
        Available,
        Invisible,
        Maintenance,
        Disabled,
        Banned
    };

    public interface IAds
    {
        /// <summary>
        /// Zone ids are a params array, so any number of ids can be passed in one call.
        /// </summary>
        void Configure(string appId,
                           AppOptions options,
                           params string[] zoneIds);

        string GetSDKVersion();

        void RequestInterstitialAd(string zoneId, AdOptions adOptions);
        Zone GetZone(string zoneId);
        string GetUserID();
        void SetAppOptions(AppOptions options);
        AppOptions GetAppOptions();
        void SendCustomMessage(string type,
                               string content);
        /// <summary>
        /// The price is in micro-units, millionths of the currency. For example, 0.99 is passed as
        /// 990000, and as an int the largest value that fits is about 2147.48.
        /// </summary>
        void LogInAppPurchase(string transactionId,
                              string productId,
                              int purchasePriceMicro,
                              string currencyCode);
        void ShowAd(InterstitialAd ad);
        void CancelAd(InterstitialAd ad);
        void DestroyAd(string id);
    }
}
