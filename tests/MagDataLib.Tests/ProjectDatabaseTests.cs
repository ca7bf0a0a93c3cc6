/*
 * Checks MagProjectViewModel against a project database file: saving a new project and reading it
 * back with Refresh, and how OpenDatabase treats another instrument type, another schema version,
 * a missing file and a file that is not a database. OpenDatabase's two callbacks are passed as
 * lambdas that record the question or decide the answer.
 */
using MagDataLib;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MagDataLib.Tests
{
    public class ProjectDatabaseTests : SurveyTest
    {
        [Fact]
        public void SaveNewProjectThenRefreshReadsTheProjectBack()
        {
            var project = new MagProjectViewModel { MagType = "MFAMII2KHz", ProjectName = "North field" };

            Assert.True(project.SaveNewProject(FilePath("north.dbt")));
            // Clearing name and type means that what Refresh returns can only come from the file.
            project.ProjectName = "";
            project.MagType = "";
            project.Refresh();

            Assert.Equal("North field", project.ProjectName);
            // The display type is derived from the stored MFAMII2KHz, not kept from the cleared
            // MagType.
            Assert.Equal("MagArrowII-2kHz", project.MagPrettyType);
            Assert.Equal("north.dbt", Path.GetFileName(project.DatabaseName));
            // Passing a file name makes Scalar query north.dbt.
            Assert.Equal(project.ProjectRowId, (long)Scalar("select id from projects where name = 'North field'", "north.dbt"));
        }

        /// <summary>
        /// Passed where no version question may come; its throw fails the test.
        /// </summary>
        private static int NoVersionQuestion(int found, int wanted) => throw new InvalidOperationException("no version question expected");

        [Fact]
        public void OpeningAProjectOfAnotherInstrumentAsksTheTypeReporter()
        {
            NewProject("MFAM");
            var project = new MagProjectViewModel();
            var asked = new List<string>();

            // The type callback receives the wanted type first and the project's type second, and
            // returning false makes the open fail.
            Assert.False(project.OpenDatabase(FilePath("project.dbt"), "MFAMII2KHz", (wanted, found) => { asked.Add(wanted + " " + found); return false; }, NoVersionQuestion));
            Assert.Equal(new[] { "MFAMII2KHz MFAM" }, asked);

            Assert.True(project.OpenDatabase(FilePath("project.dbt"), "MFAMII2KHz", (wanted, found) => true, NoVersionQuestion));
            // Returning true opens the file anyway; when the types match, the callback is never
            // called, as its throw shows.
            Assert.True(project.OpenDatabase(FilePath("project.dbt"), "MFAM", (wanted, found) => throw new InvalidOperationException(), NoVersionQuestion));
            Assert.Equal("project.dbt", Path.GetFileName(project.DatabaseName));
        }

        [Fact]
        public void OpeningADatabaseOfAnotherSchemaVersionAsksTheVersionHandler()
        {
            NewProject("MFAM");
            // Sets the database's SQLite user_version to 0, so its schema version differs from the
            // current one.
            Scalar("pragma user_version = 0");
            var project = new MagProjectViewModel();
            var asked = new List<string>();

            // The version callback gets the found and wanted versions, and answering -1 declines,
            // so the open fails.
            Assert.False(project.OpenDatabase(FilePath("project.dbt"), "MFAM", (wanted, found) => true, (found, wanted) => { asked.Add(found + " " + wanted); return -1; }));
            Assert.Equal(new[] { "0 " + SettingsAndConfig.currentSchemaVersion }, asked);

            Assert.True(project.OpenDatabase(FilePath("project.dbt"), "MFAM", (wanted, found) => true, (found, wanted) => wanted));
            // The third open asks nothing, so the upgrade chosen before was kept in the file.
            Assert.True(project.OpenDatabase(FilePath("project.dbt"), "MFAM", (wanted, found) => true, NoVersionQuestion));
        }

        [Fact]
        public void OpeningAMissingOrForeignFileFails()
        {
            var project = new MagProjectViewModel();
            File.WriteAllText(FilePath("notes.dbt"), "not a database, only some notes of the field work");

            Assert.False(project.OpenDatabase(FilePath("missing.dbt"), "MFAM", (wanted, found) => true, (found, wanted) => wanted));
            // A failed open does not create the missing file.
            Assert.False(File.Exists(FilePath("missing.dbt")));
            // Text that is not a database fails to open even though the callbacks accept
            // everything.
            Assert.False(project.OpenDatabase(FilePath("notes.dbt"), "MFAM", (wanted, found) => true, (found, wanted) => wanted));
        }
    }
}
