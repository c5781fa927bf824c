namespace LorriNex.LocalCertificate.Enums
{
    /// <summary>
    /// This value is sent as the reply's type number: List is 0, Chain is 1 and Sign is 2, as the
    /// tests check.
    /// </summary>
    public enum ResponseType
    {
        List,
        Chain,
        Sign
    }
}
