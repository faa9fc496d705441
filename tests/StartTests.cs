/*
 * Checks what the fixture's single Manager.Start produced. There must be exactly one debug window
 * event that mirrors the debug settings given, and a properties event with an empty message and a
 * count of zero. The day's log must record the project type, three network renewals and a renewal
 * state for the background thread. Assert.Single holds only while no other test publishes a
 * configuration event.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Server.Events;
using Xunit;

namespace Server.Tests
{
    [Collection("Manager")]
    public class StartTests
    {
        private readonly ManagerFixture fixture;

        public StartTests(ManagerFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void Start_publishes_the_settings_retries_the_network_three_times_and_idles()
        {
            var configuration = Assert.Single(fixture.Events_of<DebugWindowConfigurationEvent>());
            Assert.True(configuration.Show_raw_data_window);
            Assert.False(configuration.Show_selection_window);
            Assert.True(configuration.Show_graph_window);
            Assert.False(configuration.Enable_excel_file);
            Assert.Contains(fixture.Events_of<ServerPropertiesEvent>(), e => e.Message == "" && e.Count == 0);
            var log = ManagerFixture.Log_text();
            Assert.Contains("Client Up - Project type - Robotools", log);
            Assert.Equal(3, Regex.Matches(log, "Renew Network Connection").Count);
            Assert.Contains("Background Thread State - Renew_network_connection", log);
        }
    }
}
