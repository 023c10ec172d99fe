/*
 * Exercises WELVOBEX.Framework loggers, each in its own temporary folder. The cases are: a
 * TextLogger deserialised from a LogManagement element, an XmlLogger renamed and moved while
 * running, a Logger with only folder and name set, and a TextLogger whose daily rollover is made
 * to fail. Every test reads the files back after Stop. These tests join no collection, so they
 * don't touch the shared program.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
using WELVOBEX.Framework;
using Xunit;

namespace GALVEVIA.Tests
{
    public class LoggerTests
    {
        [Fact]
        public void TextLogger_from_a_LogManagement_element_writes_its_level_and_above_to_Name_log()
        {
            string tFolder = Path.Combine(Path.GetTempPath(), "logger-" + Guid.NewGuid().ToString("N"));
            string tXml = "<LogManagement><LogFolder>" + tFolder + "</LogFolder><Name>Unit</Name>" +
                          "<RollingStyle>DAY</RollingStyle><WriteLevel>WARN</WriteLevel></LogManagement>";
            Directory.CreateDirectory(tFolder);

            // The root attribute lets a LogManagement element deserialise straight into a
            // TextLogger. Writing starts without any Start call.
            var tLogger = (TextLogger)new XmlSerializer(typeof(TextLogger), new XmlRootAttribute("LogManagement"))
                .Deserialize(new StringReader(tXml));
            tLogger.INFO("below the level");
            tLogger.ERROR("kept line");
            tLogger.Stop();

            string tText = File.ReadAllText(Path.Combine(tFolder, "Unit.log"));
            // Expected line shape: a bracketed timestamp with milliseconds, the level, a name
            // beginning with the test class, then the text. The INFO line falls below WARN and is
            // dropped.
            Assert.Matches(@"\[\d{4}-\d\d-\d\d \d\d:\d\d:\d\d\.\d{3}\]\[ERROR\]\[LoggerTests\.[^\]]+\] kept line", tText);
            Assert.DoesNotContain("below the level", tText);
            Assert.Contains("End Unit Logger", tText);
        }

        [Fact]
        public void An_xml_logger_keeps_its_file_when_Name_and_LogFolder_change()
        {
            string tFolder = Path.Combine(Path.GetTempPath(), "logger-" + Guid.NewGuid().ToString("N"));
            // The DAY style is expected to give a closed file a _yyyy-MM-dd suffix in this form.
            string tDay = DateTime.Now.ToString("yyyy-MM-dd");
            var tLogger = new XmlLogger(tFolder, "First", 30, Loggers.eRollingStyle.DAY);
            tLogger.Start();

            // Renaming closes the First file under its dated name and leaves no undated First.xml.
            tLogger.Name = "Second";
            Assert.Contains("Start First Logger", File.ReadAllText(Path.Combine(tFolder, $"First_{tDay}.xml")));
            Assert.False(File.Exists(Path.Combine(tFolder, "First.xml")));

            // Moving the folder likewise leaves Second's dated file in the old folder. The next
            // write goes to an undated Second.xml in the new folder.
            tLogger.LogFolder = tFolder + "-moved";
            Assert.True(File.Exists(Path.Combine(tFolder, $"Second_{tDay}.xml")));
            tLogger.INFO("in the new folder");
            tLogger.Stop();
            Assert.Contains("in the new folder", File.ReadAllText(Path.Combine(tFolder + "-moved", "Second.xml")));
        }

        [Fact]
        public void A_plain_Logger_writes_with_the_default_pattern()
        {
            string tFolder = Path.Combine(Path.GetTempPath(), "logger-" + Guid.NewGuid().ToString("N"));
            var tLogger = new Logger { LogFolder = tFolder, Name = "Plain" };

            tLogger.INFO("plain line");
            tLogger.Stop();

            Assert.Matches(@"\]\[INFO\]\[LoggerTests\.[^\]]+\] plain line", File.ReadAllText(Directory.GetFiles(tFolder).Single()));
        }

        [Fact]
        public void A_failed_rollover_keeps_writing_to_the_current_file()
        {
            string tFolder = Path.Combine(Path.GetTempPath(), "logger-" + Guid.NewGuid().ToString("N"));
            var tLogger = new TextLogger(tFolder, "Roll", 30, Loggers.eRollingStyle.DAY);
            tLogger.Start();
            // The file was opened yesterday, and a folder holds its rollover name.
            DateTime tYesterday = DateTime.Now.AddDays(-1);
            // Setting the private creation date back one day makes the next write see a new day
            // and attempt a rollover. The directory created at the dated rollover name blocks the
            // rename.
            typeof(Logger).GetField("mLogCreateDate", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(tLogger, tYesterday);
            Directory.CreateDirectory(Path.Combine(tFolder, $"Roll{tYesterday:.yyyy-MM-dd}.log"));

            tLogger.INFO("after the rollover");
            tLogger.Stop();

            // Even though the rollover fails, the line must still land in the undated Roll.log.
            Assert.Contains("after the rollover", File.ReadAllText(Path.Combine(tFolder, "Roll.log")));
        }
    }
}
