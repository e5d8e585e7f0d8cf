/*
 * Contract of a sort engine. A caller configures it with Setup(USEParams), feeds items one by one
 * through Add, which answers a bool, calls Prepare, and then takes the results as streams, as
 * items through ReadAll, or as generated files whose paths come back as strings. Each stage has a
 * starting and a completed event. Added and ReadItem fire for single items and carry USEEventArgs.
 * The derived interfaces below add report, XML and file-generation members.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace SydaVan.UniversalSortEngine
{
  /// <summary>
  /// The three delegates share one signature but are distinct types: a single method can handle all
  /// three events, but a delegate of one type cannot be assigned to an event of another.
  /// </summary>
  public delegate void AddEventHandler(object sender, USEEventArgs e);

  public delegate void AllocateEventHandler(object sender, USEEventArgs e);

  public delegate void ReadEventHandler(object sender, USEEventArgs e);

	public interface IUSESort
	{
		#region Public Methods

		void Setup(USEParams useparams);

		bool Add(IUSEable item);

		void Prepare();

		Stream GetOutputStream();

		Stream Report();

		void Abort();

		int RecordsAdded();

		IEnumerable<IUSEable> ReadAll();

		/// <summary>
		/// Declared as a plain member, not through IDisposable, so a variable typed as this
		/// interface cannot be used in a using statement.
		/// </summary>
		void Dispose();

		string GenerateBagFile(String path, bool appendDefaultFilename);

		string GenerateCSVLineListing(String path, bool appendDefaultFilename);

		#endregion

		// Properties
		#region Properties

		SortStatuses SortStatus { get; }
		string MailmarkFilename { get; }
		/// <summary>
		/// Seed items the sort used. The name is the only guide to its meaning.
		/// </summary>
		int UsedSeeds { get; }

		#endregion

		
		#region Events

		event StatusEventHandler SettingUp;

		event StatusEventHandler SetUpCompleted;

		event StatusEventHandler Aborted;

		event AddEventHandler Added;

		event StatusEventHandler AddCompleted;

		event StatusEventHandler Preparing;

		event StatusEventHandler PrepareCompleted;

		event StatusEventHandler Sorting;

		event StatusEventHandler SortCompleted;

		event AllocateEventHandler Allocating;

		event AllocateEventHandler AllocateCompleted;

		event StatusEventHandler ExtraProcessing;

		event StatusEventHandler ExtraProcessingCompleted;

		event StatusEventHandler Reading;

		event ReadEventHandler ReadItem;

		event StatusEventHandler ReadCompleted;

		event StatusEventHandler ReportCreating;

		event StatusEventHandler ReportCreated;

		#endregion
	}

	/// <summary>
	/// Extends the last interface in this file rather than IUSESortDSA directly, so an implementer
	/// must also supply every file-generation member declared there.
	/// </summary>
	public interface IUSESortCitipost : IUSESortWhistl
	{
		#region Public Methods

		Stream CitipostXML();

		string GenerateCitiPostBagFile(String path, bool appendDefaultFilename);

		string[] CitipostReports(String path, bool appendDefaultFilename);

		string GenerateCitiPostBreakdownFile (string path, bool appendDefaultFilename);

		#endregion
	}

	public interface IUSESortCitipostMailmark : IUSESortDSAMailmark
	{
		#region Public Methods

		Stream WhistlXML();

		Stream CitipostXML();

		string[] CitipostReports(String path, bool appendDefaultFilename);

		#endregion
	}

	/// <summary>
	/// Repeats GenerateCSVLineListing with the base's exact signature, so one method in the
	/// implementing class satisfies both declarations.
	/// </summary>
	public interface IUSESortDSA : IUSESort
	{
		#region Public Methods

		string GenerateCSVLineListing(String path, bool appendDefaultFilename);

		void OpenDSACodeStream(string dsaCodePath);
		Stream DSAReport();
		#endregion
	}

	/// <summary>
	/// ReadAll here returns a different item type than the base ReadAll, so an implementing class
	/// must implement at least one of the two explicitly. OpenDSACodeStream repeats the base
	/// signature, and one method serves both.
	/// </summary>
	public interface IUSESortDSAMailmark : IUSESortDSA
	{
		#region Public Methods

		void OpenDSACodeStream(string dsaCodePath);

		IEnumerable<IUSEableMailmarkDSA> ReadAll();

		/// <summary>
		/// The optional flags default to false for calls made through this interface type, since
		/// defaults bind to the declared type at compile time.
		/// </summary>
		void MailmarkReport(String path, bool splitSort = false, bool splitZonal = false, bool high = false);

		new Stream DSAReport();
		/// <summary>
		/// Answers an array of names, unlike the sibling interface below, whose version of this
		/// method returns a single string.
		/// </summary>
		string[] GenerateGemmaFile(string path, bool appendDefaultFilename, bool appendDateTime = false);

		string[] GetGemmaFileNames();

		#endregion
	}

	/// <summary>
	/// Extends IUSESort directly, not the DSA contract, so it lacks OpenDSACodeStream and
	/// DSAReport.
	/// </summary>
	public interface IUSESortMailmark : IUSESort
	{
		#region Public Methods

		void MailmarkReport(String path);

		IEnumerable<IUSEableMailmark> ReadAll();

		string GenerateGemmaFile(string path, bool appendDefaultFilename, bool appendDateTime = false);

		string[] GetGemmaFileNames();

		#endregion
	}

	public interface IUSESortOnePost : IUSESortDSA
	{
		#region Public Methods

		Stream OnePostXML();

		string[] OnePostReports(String path);

		#endregion
	}

	public interface IUSESortOnePostMailmark : IUSESortDSAMailmark
	{
		#region Public Methods

		Stream OnePostXML();

		string[] OnePostReports(String path);

		/// <summary>
		/// An overload rather than a replacement, since its parameters differ from the base
		/// version. manRes is false when omitted.
		/// </summary>
		string GenerateCSVLineListing (String path, bool appendDefaultFilename, USEDSAParams useDSAParams, bool manRes=false);
		#endregion
	}

	public interface IUSESortTheDeliveryGroup : IUSESortDSA
	{
		#region Public Methods

		Stream TheDeliveryGroupXML();

		string GenerateTheDeliveryGroupBagFile(String path, bool appendDefaultFilename);

		string[] TheDeliveryGroupReports(String path, bool appendDefaultFilename);

		#endregion
	}

	public interface IUSESortTheDeliveryGroupMailmark : IUSESortDSAMailmark
	{
		#region Public Methods

		Stream TheDeliveryGroupXML();

		string GenerateTheDeliveryGroupBagFile(String path, bool appendDefaultFilename);

		string[] TheDeliveryGroupReports(String path, bool appendDefaultFilename);

		#endregion
	}

	/// <summary>
	/// The interface after it repeats these three members, but over the other DSA base.
	/// </summary>
	public interface IUSESortUKMail : IUSESortDSA
	{
		#region Public Methods

		void UKMailReport(String path, bool simple);

		Stream UKMailXml();

		string GenerateUKMailBagFile (String path, bool simple, bool appendDefaultFilename);

		#endregion
	}

	public interface IUSESortUKMailMailmark : IUSESortDSAMailmark
	{
		#region Public Methods

		void UKMailReport(String path, bool simple);

		Stream UKMailXml();

		string GenerateUKMailBagFile(String path, bool simple, bool appendDefaultFilename);

		#endregion
	}

	public interface IUSESortWhistl : IUSESortDSA
	{
		#region Public Methods

		Stream WhistlXML();

		/// <summary>
		/// zonal defaults to false when omitted through this interface.
		/// </summary>
		string WhistlFileCodeGeneration(bool zonal= false);

		string[] GenerateWhistlUploadFile(string filename, bool generateLabelName);

		string[] GenerateWhistlBagFile(string filename, bool generateLabelName);
		string[] GenerateWhistlPRDFile(string filename, bool generateLabelName);
		string[] GenerateWhistlSecFile(string filename, bool generateLabelName);

		string[] WhistlFormatCodes();

		#endregion
	}

	public interface IUSESortWhistlMailmark : IUSESortDSAMailmark
	{
		#region Public Methods

		Stream WhistlXML();

		string WhistlFileCodeGeneration(bool zonal= false);

		string[] GenerateWhistlUploadFile(string filename, bool generateLabelName);

		string[] GenerateWhistlBagFile(string filename, bool generateLabelName);
		string[] GenerateWhistlPRDFile(string filename, bool generateLabelName);
		string[] GenerateWhistlSecFile(string filename, bool generateLabelName);

		string[] WhistlFormatCodes();

		#endregion
	}
}
