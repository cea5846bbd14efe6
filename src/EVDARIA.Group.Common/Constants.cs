namespace EVDARIA.Group.Common
{
    /// <summary>The bind variable names of the command texts in SqlCommands.</summary>
    public static class Constants
    {
        public const string CLNNO = "CLNNO";
        public const string CLNBR = "CLNBR";
        public const string CLNDT = "CLNDT";
        public const string SDLDT = "SDLDT";
        public const string frmbrn = "FRMBRN";
        public const string tobrn = "TOBRN";
        public const string ACTWGT = "ACTWGT";
        public const string WGT = "WGT";
        public const string V_CITY = "V_CITY";
        public const string V_PINCODE = "V_PINCODE";
        public const string V_LATITUDE = "V_LATITUDE";
        public const string V_LONGITUDE = "V_LONGITUDE";
        public const string V_WAY_SEQ_NO = "V_WAY_SEQ_NO";
        public const string V_WAY_SEQ_KM = "V_WAY_SEQ_KM";

        /// <summary>Imported by OFLHVReportRepository (using static), which uses nothing from it.</summary>
        public static class ModuleCodes
        {
        }
    }
}
