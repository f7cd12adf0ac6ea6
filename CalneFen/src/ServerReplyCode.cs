/*
 * Numeric server reply codes with explicit values and gaps, e.g. 28 to 59 and 67 to 89 have no
 * member, so casting a code from a gap yields an unnamed ServerReplyCode value rather than
 * failing.
 */
namespace CalneFen
{
    public enum ServerReplyCode
    {
        /// <summary>
        /// Because UnknownError is 0, default(ServerReplyCode) reads as an error.
        /// </summary>
        UnknownError = 0,

        AccountCreated = 1,

        ChooseDifferentDiplayName = 2,

        ChooseDifferentUsername = 3,

        UseDifferentEmail = 4,

        InvalidUsernamePassword = 5,

        UnableToAddMoreChips = 6,

        ConnectionLostWithServer = 7,

        RegistrationError = 8,

        /// <summary>
        /// Codes 9 to 12 share their numbers with TourRegistrationEnum's Registered,
        /// AlreadyRegistered, NotCredit and RegistrationClosed.
        /// </summary>
        RegisteredTourOk = 9,

        AlreadyRegisteredTour = 10,

        LowCreditsForTournament = 11,

        RegistrationTourClosed = 12,

        ReferralCodeIncorrect = 13,

        PurchaseRequestDeclined = 14,

        PurchareRequestAccepted = 15,

        ErrorOnDeposit = 16,

        NotRegisteredForAnyTour = 17,

        NoWaitingListFoAnyTable = 18,

        ValidationCodeInvalid = 19,

        EmailAddressValidated = 20,

        AmountMustBeMoreOneDollar = 21,

        AmuntMustBeMoreOneEuro = 22,

        NoValidDisplayName = 23,

        TeamValidatedTransfer = 24,

        BePatient = 25,

        DisplayNameNotFound = 26,

        TransactionCancelled = 27,

        CheckCollusion = 60,

        WelcomeToTournament = 61,

        TournamentDetailsNotAvailable = 62,

        AmountBelowLimit = 63,

        AmountAboveLimit = 64,

        CashOutRequestProcessing = 65,

        GainedBonus = 66,

        TableCannotBeOpened = 90,

        NoTournamentTicket = 105,

        CannotRebuyStackTooHigh = 106,

        PlayerBanned = 115,

        SatelliteCollusion = 116,

        MaxSitoutTimeout = 117
    }
}
