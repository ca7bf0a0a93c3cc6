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
            project.ProjectName = "";
            project.MagType = "";
            project.Refresh();

            Assert.Equal("North field", project.ProjectName);
            Assert.Equal("MagArrowII-2kHz", project.MagPrettyType);
            Assert.Equal("north.dbt", Path.GetFileName(project.DatabaseName));
            Assert.Equal(project.ProjectRowId, (long)Scalar("select id from projects where name = 'North field'", "north.dbt"));
        }
    }
}
