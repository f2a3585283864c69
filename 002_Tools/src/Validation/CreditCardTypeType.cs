namespace Tools.Validation
{
    /// <summary>
    /// Supported credit card types.
    /// </summary>
    public enum CreditCardTypeType
    {
        /// <summary>
        /// Values are explicit. Keep existing numbers unchanged when adding kinds, since stored or
        /// compared values depend on them.
        /// </summary>
        Visa        = 0
      , MasterCard  = 1
      , Discover    = 2
      , Amex        = 3
      , Switch      = 4
      , Solo        = 5
    }
}
