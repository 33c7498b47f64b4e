namespace JallaTor.Domain.Options
{
    using MelvaVo.Extensions.Logging;

    public class LoggingOptions : LoggingConfigurationOptions
    {
        /// <summary>
        /// Gets or sets a value that determines the number of days to keep info messages stored within the Datastore.
        /// </summary>
        public int NumberOfDaysToRetainInfoMessages
        {
            get;
            set;
        }
    }
}
