using System;
using System.IO;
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

            var tLogger = (TextLogger)new XmlSerializer(typeof(TextLogger), new XmlRootAttribute("LogManagement"))
                .Deserialize(new StringReader(tXml));
            tLogger.INFO("below the level");
            tLogger.ERROR("kept line");
            tLogger.Stop();

            string tText = File.ReadAllText(Path.Combine(tFolder, "Unit.log"));
            Assert.Matches(@"\[\d{4}-\d\d-\d\d \d\d:\d\d:\d\d\.\d{3}\]\[ERROR\]\[LoggerTests\.[^\]]+\] kept line", tText);
            Assert.DoesNotContain("below the level", tText);
            Assert.Contains("End Unit Logger", tText);
        }
    }
}
