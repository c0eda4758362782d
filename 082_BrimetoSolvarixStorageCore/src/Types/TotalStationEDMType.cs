namespace Brimeto.Solvarix.Storage.Core.Types
{
    public enum TotalStationEDMType
    {
        /// <summary>
        /// Numbers select the prism and EDM settings; keep values fixed.
        /// </summary>
        Standard = 0,
        Leica = 1,          // Leica TPS800 and above only supports leica prisms
        Leica_Red = 2,      // Leica TPS800 and above in Red laser, can be used with other prisms too
        Zeiss = 3,          // Zeiss, Sokkisha & Brimeto V Visible Red
        Zeiss_IR = 4,       // Zeiss,    Sokkisha & Brimeto V InfraRed   
        Zeiss_Red = 5,      // Sokkisha  A-1 Visible Red
        Geodimeter = 6,     // Topcon AND Sokkia IR instruments
        Brimeto_IR3600 = 7, //  old 3600- 
        Brimeto_Laser = 8,  // Yes: ion, S6, S8, M3T (also for IR)
        Brimeto_New = 9,    // New standard for 5500 and 5600. legacy for M3 (prism def 50 - 49 , dist and cal overwrites otherwise)
        Bellerio_300_500 = 10  // Bellerio 300 and 500 series have their own settings
    }
}
