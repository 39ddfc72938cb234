/*
 * xUnit tests that run the task-feedback and uploaded-file accessors against a temporary SQLite
 * file through the SqlServer connection classes. xUnit builds a new instance for each test, so
 * each test gets its own empty file, which Dispose deletes afterwards.
 */
using System;
using System.IO;
using System.Linq;
using RCWebViewDBLibrary.Database_Accessors;
using RCWebViewDBLibrary.Models;
using Reliable.DataPersistence.FileUploads;
using Reliable.DataPersistence.TaskFeedback;
using SqlServer;
using Xunit;

namespace Reliable.DataPersistence.Tests
{
    public class AccessorTests : IDisposable
    {
        /// <summary>
        /// GetTempFileName creates an empty file. SQLite treats that as a new database, and opening
        /// the connection adds the tables.
        /// </summary>
        private readonly string databaseFile = Path.GetTempFileName();
        private readonly DatabaseAccessorProvider provider;
        private readonly TaskFeedbackAccessor taskFeedback;

        public AccessorTests()
        {
            provider = new DatabaseAccessorProvider(() => new SqlServerConnection(databaseFile));
            taskFeedback = new TaskFeedbackAccessor(new TaskFeedbackDatabaseContextProvider(provider));
        }

        public void Dispose()
        {
            File.Delete(databaseFile);
        }

        [Fact]
        public void CreateAsyncStatusStartsATaskAtTheStatus()
        {
            int taskId = taskFeedback.CreateAsyncStatus("job-1", 2);

            // On a new database the first id returned is 1. A second process gets 2, as
            // ProcessesKeepSeparateTasks checks.
            Assert.Equal(1, taskId);
            // Status 2 comes back as given, with progress starting at 0.
            Assert.Equal((2, 0), taskFeedback.GetLongRunningTasks("job-1"));
        }

        [Fact]
        public void UpdateLongRunningTaskSavesStatusAndProgressInTheSameRow()
        {
            taskFeedback.CreateAsyncStatus("job-1", 2);

            taskFeedback.UpdateLongRunningTask("job-1", 3, 42);

            Assert.Equal((3, 42), taskFeedback.GetLongRunningTasks("job-1"));
            // The update must change the existing AsyncTask row rather than add a second one.
            Assert.Equal(1, provider.GetDatabaseAccessor().GetTable<AsyncTask>().Count());
        }

        [Fact]
        public void ProcessesKeepSeparateTasks()
        {
            taskFeedback.CreateAsyncStatus("job-1", 2);
            Assert.Equal(2, taskFeedback.CreateAsyncStatus("job-2", 5));

            taskFeedback.UpdateLongRunningTask("job-2", 6, 70);

            Assert.Equal((2, 0), taskFeedback.GetLongRunningTasks("job-1"));
            Assert.Equal((6, 70), taskFeedback.GetLongRunningTasks("job-2"));
        }

        [Fact]
        public void UnknownProcessHasNoTaskAndItsUpdateChangesNothing()
        {
            taskFeedback.CreateAsyncStatus("job-1", 2);

            taskFeedback.UpdateLongRunningTask("job-9", 3, 42);

            // (-1, 0) is the expected answer for a process that was never created.
            Assert.Equal((-1, 0), taskFeedback.GetLongRunningTasks("job-9"));
            Assert.Equal((2, 0), taskFeedback.GetLongRunningTasks("job-1"));
        }

        [Fact]
        public void GetEncodedNameForUploadedFileMatchesTheNameIgnoringCaseOnItsOwnSite()
        {
            IDatabaseAccessor databaseAccessor = provider.GetDatabaseAccessor();
            // The row goes in by raw SQL, with {0} to {2} sent as parameters, because UploadedFile
            // has no key for LINQ to SQL inserts.
            databaseAccessor.Database.ExecuteCommand("INSERT INTO UploadedFiles VALUES ({0}, {1}, {2})", 1, "Guide.pdf", "a1b2.pdf");
            var files = new UploadedFileAccessor(new UploadedFilesDatabaseContext(databaseAccessor));

            // Matching ignores the case of the name but not the site. guide.PDF finds Guide.pdf on
            // site 1, site 2 finds nothing, and an empty name gives null.
            Assert.Equal("a1b2.pdf", files.GetEncodedNameForUploadedFile(new SiteIdentity { Id = 1 }, "guide.PDF"));
            Assert.Null(files.GetEncodedNameForUploadedFile(new SiteIdentity { Id = 2 }, "Guide.pdf"));
            Assert.Null(files.GetEncodedNameForUploadedFile(new SiteIdentity { Id = 1 }, ""));
        }
    }
}
