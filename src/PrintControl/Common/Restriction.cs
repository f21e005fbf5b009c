namespace PrintControl.Common
{
    /// <summary>
    /// One function's restriction: FunctionType is SINGLECOLOR_COPY, FULLCOLOR_COPY,
    /// SINGLECOLOR_PRINT, FULLCOLOR_PRINT, SCAN or FAXSEND; RestrictionCode "-1" denies it,
    /// "0" or empty leaves it unlimited and any other number is its page limit.
    /// </summary>
    public class Restriction
    {
        public string FunctionType { get; set; }
        public string RestrictionCode { get; set; }
    }
}
