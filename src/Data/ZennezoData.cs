namespace hiz_zennezo.Data
{
    public partial class ZennezoData
    {
        /// <summary>
        /// Takes no arguments and runs no setup steps of its own.
        /// </summary>
        public ZennezoData()
        {
        }
    }
}
