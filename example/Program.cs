/*
 * Command-line driver. args[0] is the database file, args[1] picks create, update, get or file,
 * and the remaining arguments belong to that command. Any other command does nothing.
 */
using System;
using RCWebViewDBLibrary.Database_Accessors;
using Reliable.DataPersistence.FileUploads;
using Reliable.DataPersistence.TaskFeedback;
using SqlServer;

namespace Example
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            // The factory runs on every GetDatabaseAccessor call, so each accessor gets its own
            // new connection to the same file.
            var provider = new DatabaseAccessorProvider(() => new SqlServerConnection(args[0]));
            var taskFeedback = new TaskFeedbackAccessor(new TaskFeedbackDatabaseContextProvider(provider));
            switch (args[1])
            {
                case "create":
                    Console.WriteLine(taskFeedback.CreateAsyncStatus(args[2], int.Parse(args[3])));
                    break;
                case "update":
                    taskFeedback.UpdateLongRunningTask(args[2], int.Parse(args[3]), int.Parse(args[4]));
                    break;
                case "get":
                    // The tuple prints in the form (2, 0). That is what the tests expect after
                    // create job-1 2 on a new file.
                    Console.WriteLine(taskFeedback.GetLongRunningTasks(args[2]));
                    break;
                case "file":
                    using (IDatabaseAccessor databaseAccessor = provider.GetDatabaseAccessor())
                    {
                        var files = new UploadedFileAccessor(new UploadedFilesDatabaseContext(databaseAccessor));
                        // Prints none when the lookup returns null, which happens for a name that
                        // is not stored on that site.
                        Console.WriteLine(files.GetEncodedNameForUploadedFile(new SiteIdentity { Id = int.Parse(args[2]) }, args[3]) ?? "none");
                    }
                    break;
            }
        }
    }
}
