namespace Callevex
{
    /// <summary>
    /// How a page hands an object on to the page it opens.
    /// </summary>
    public static class DataPasser
    {
        public static object DataPassObject { get; set; }
    }
}
