namespace CalneFen
{
    /// <summary>
    /// Define the type of satellite
    /// </summary>
    public enum TournamentSatellite
    {
        /// <summary>
        /// Satellite stages run 2 to 7 between Standard 1 and Main 8; zero is unnamed.
        /// </summary>
        Standard = 1,
        Satellite1 = 2,
        Satellite2 = 3,
        Satellite3 = 4,
        Satellite4 = 5,
        Satellite5 = 6,
        Satellite6 = 7,
        Main = 8
    }
}
