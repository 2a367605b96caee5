namespace Dorneno.Integrations.CMIS.Extension
{
    public enum InitiatorTypeEnum
    {
        /// <summary>
        /// BSN
        /// </summary>
        BSN,

        /// <summary>
        /// NNP
        /// </summary>
        NNP,

        /// <summary>
        /// ANP
        /// </summary>
        ANP,

        /// <summary>
        /// ANN
        /// </summary>
        ANN,

        /// <summary>
        /// MDW
        /// </summary>
        MDW,

        /// <summary>
        /// OEH
        /// </summary>
        OEH,

        /// <summary>
        /// VES
        /// </summary>
        VES,

        /// <summary>
        /// UBSN
        /// </summary>
        UBSN,

        /// <summary>
        /// UNNP
        /// </summary>
        UNNP,

        /// <summary>
        /// NONE
        /// </summary>
        NONE,

        UnknownCitizen,
        UnknownCompany,
        CitizenNumber = BSN,
        ChamberOfCommerceNumber = NNP,
        ChamberOfCommerceSubNumber = VES,
        UnknownCitizenNumber = UBSN,
        UnknownChamberOfCommerceNumber = UNNP
    }
}
