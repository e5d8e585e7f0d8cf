using System;
using System.Collections.Generic;
using System.IO;

namespace SydaVan.UniversalSortEngine
{
    /// <summary>
    /// Definition of the USEUnsorted Methods and Properties
    /// </summary>
    public interface IUSEUnsorted
    {
        /// <summary>
        /// Initialise the class with the sortation paramaters and calculates all the rules sets (ie number of bags, whether to apply rules, get master postcode file etc)
        /// </summary>
        /// <param name="useparams">SortParams - initialised with valid paramaters</param>
        void Setup(USEParams useparams);

        /// <summary>
        /// Add an item to the Unsorted memory/temp dataset
        /// </summary>   
        /// <param name="item">Addable item</param>
        /// <returns>Success or failure of the add</returns>
        bool Add(IUSEable item);

        /// <summary>
        /// Prepare the added items
        /// </summary>
        void Prepare();

        /// <summary>
        /// Gets the output stream of the process
        /// </summary>
        /// <returns>Output stream</returns>
        Stream GetOutputStream();

        /// <summary>
        /// Get the a report with the Unidentified Items like a MailSortListing of items in the users windows temporary folder
        /// </summary>
        /// <returns></returns>
        Stream PlanningAnalysisReport();

        /// <summary>
        /// Get the a report with the Unidentified Items like a MailSortListing of items in the users windows temporary folder
        /// </summary>
        /// <returns></returns>
        Stream BagBreakdownReport();

        /// <summary>
        /// Aborts the unsorted process
        /// </summary>   
        void Abort();

        /// <summary>
        /// Number of records currently added
        /// </summary>
        /// <returns>Total Number of Records added</returns>
        int RecordsAdded();

        /// <summary>
        /// Reads all the items in the unsorted class
        /// </summary>
        /// <returns>An Enumerable of all the items added to the class</returns>
        IEnumerable<IUSEable> ReadAll();

        /// <summary>
        /// Releases the resources of the process
        /// </summary>
        void Dispose();

        /// <summary>
        /// Propert to indicate the current status of the sort
        /// </summary>
        SortStatuses SortStatus { get; }

        /// <summary>
        /// The Mailmark filename
        /// </summary>
        string MailmarkFilename { get; }

        #region Events
        /// <summary>
        /// Each stage has a start event and a matching completed event. StatusEventHandler passes
        /// the status text as a plain string, not an EventArgs.
        /// </summary>
        event StatusEventHandler SettingUp;
        event StatusEventHandler SetUpCompleted;
        event StatusEventHandler Aborted;
        /// <summary>
        /// Unlike the status events, Added uses its own AddEventHandler delegate.
        /// </summary>
        event AddEventHandler Added;
        event StatusEventHandler AddCompleted;
        event StatusEventHandler Preparing;
        event StatusEventHandler PrepareCompleted;
        event StatusEventHandler Sorting;
        event StatusEventHandler SortCompleted;
        /// <summary>
        /// Both allocation events use AllocateEventHandler, not StatusEventHandler. Subscribe with
        /// that signature for both.
        /// </summary>
        event AllocateEventHandler Allocating;
        event AllocateEventHandler AllocateCompleted;
        event StatusEventHandler ExtraProcessing;
        event StatusEventHandler ExtraProcessingCompleted;
        event StatusEventHandler Reading;
        /// <summary>
        /// Raised per item and carries USEEventArgs. Reading and ReadCompleted only carry status
        /// text.
        /// </summary>
        event ReadEventHandler ReadItem;
        event StatusEventHandler ReadCompleted;
        event StatusEventHandler ReportCreating;
        event StatusEventHandler ReportCreated;
        #endregion

        /// <summary>
        /// A UKMail Bagfile for the current process
        /// </summary>
        /// <param name="path">Path to write the output file to</param>
        /// <param name="simple">Set to true to generate a simple bagfile</param>
        /// <param name="appendDefaultFilename">Set to true to generate an auto named bagfile</param>
        /// <param name="resourcePath">Resource path</param>
        /// <returns>Filename of the generated bagfile</returns>
        string GenerateUKMailBagFile(string path, bool simple, bool appendDefaultFilename, string resourcePath);

        /// <summary>
        /// Generates a bag breakdown file
        /// </summary>
        /// <param name="outputPath">Path to write the output file to</param>
        /// <param name="appenddefaultfilename">Set to true to generate an auto named file</param>
        void GenerateBagBreakdownFile(string outputPath, bool appenddefaultfilename);
    }
    #region IUSEUnsorted
    /// <summary>
    /// Interface to allow access to USEUnsorted Mailmark Class properties and methods
    /// </summary>
    public interface IUSEUnsortedMailmark : IUSEUnsorted
    {
        #region Methods

        /// <summary>
        /// Opens the DSA code stream
        /// </summary>
        /// <param name="dsaCodePath">Path of the DSA codes</param>
        void OpenDSACodeStream(string dsaCodePath);

        /// <summary>
        /// Gets a report of the Mailmark items
        /// </summary>
        /// <param name="path">Path and filename of the report</param>
        void MailmarkReport(string path);

        /// <summary>
        /// Generate a Gemma Input File at the specified path
        /// </summary>
        /// <param name="path"></param>
        /// <param name="appendDefaultFilename"></param>
        /// <param name="appendDateTime"></param>
        /// <returns></returns>
        string GenerateGemmaFile(string path, bool appendDefaultFilename, bool appendDateTime = false);

        /// <summary>
        /// Gets a list of the filenames created during the preparation process
        /// </summary>
        /// <returns>String array of filenames</returns>
        string[] GetGemmaFileNames();

        /// <summary>
        /// Gets all items added to the preparation process
        /// </summary>
        /// <returns>Enumerable of the added items</returns>
        new IEnumerable<IUSEableMailmarkDSA> ReadAll();

        /// <summary>
        /// Setup the sort using the supplied paramaters
        /// </summary>
        /// <param name="useparams">Parameters for the unsorted process</param>
        /// <param name="ResourcePath">Resource path for the Mailmark DSA USE</param>
        void Setup(USEParams useparams, string ResourcePath);

        /// <summary>
        /// Add an item to the USE memory stream
        /// </summary>
        /// <param name="item">Addable item</param>
        /// <returns>Success or failure of the add</returns>
        new bool Add(IUSEable item);

        /// <summary>
        /// Prepare the items added to the USE memory stream for sortation
        /// </summary>
        new void Prepare();

        #endregion
    }
    #endregion
}
