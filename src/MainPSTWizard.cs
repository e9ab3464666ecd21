/*
 * Holds the log file name shared by the wizard and its tests.
 */
namespace ExtractorAdmin
{
	public class MainPSTWizard
	{
		public const string PST_CONVERTER_WIZARD_LOG_FILE_NAME = "PSTConverterWizard.log";
	}
}
