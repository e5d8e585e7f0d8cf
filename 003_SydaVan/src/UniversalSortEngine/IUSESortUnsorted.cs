/*
 * Contract of an engine that takes items without sorting them. It follows the same setup, add,
 * prepare, read and event pattern as IUSESort but is not related to it by inheritance: it offers
 * planning-analysis and bag-breakdown reports instead of a sort report. A class may implement
 * both, and one set of event members then serves the two interfaces.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace SydaVan.UniversalSortEngine
{
	public interface IUSEUnsorted
	{
		#region Public Methods

		void Setup(USEParams useparams);

		bool Add(IUSEable item);

		void Prepare();

		Stream GetOutputStream();

		Stream PlanningAnalysisReport();

		Stream BagBreakdownReport();

		void Abort();

		int RecordsAdded();

		IEnumerable<IUSEable> ReadAll();

		void Dispose();

		#endregion

		string GenerateUKMailBagFile(String path, bool simple, bool appendDefaultFilename, string resourcePath);
		// Properties
		#region Properties

		SortStatuses SortStatus { get; }
		string MailmarkFilename { get; }

		#endregion
		void GenerateBagBreakdownFile(String outputPath, bool appenddefaultfilename);
		// Events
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
	/// Adds a Setup overload that takes a resource path, and repeats Add and Prepare with the base
	/// signatures, so one method serves each pair. ReadAll returns a different item type than the
	/// base, so an implementer must implement one of the two explicitly.
	/// </summary>
	public interface IUSEUnsortedMailmark : IUSEUnsorted
	{
		#region Public Methods

		void OpenDSACodeStream(string dsaCodePath);

		void MailmarkReport(String path);

		string GenerateGemmaFile(string path, bool appendDefaultFilename, bool appendDateTime = false);

		string[] GetGemmaFileNames();

		IEnumerable<IUSEableMailmarkDSA> ReadAll();

		void Setup(USEParams useparams, string ResourcePath);

		bool Add(IUSEable item);

		void Prepare();

		#endregion
	}
}
