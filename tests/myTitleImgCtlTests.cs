/*
 * Tests the title control's key-value store and its soft message, whose launch count and stored
 * user id persist from one control instance to the next. Each test works in a fresh current folder
 * and starts without temp.txt, so state from other tests cannot leak in.
 */
using System;
using System.IO;
using Xunit;

namespace WindowsFormsApplication1
{
    // The control keeps temp.txt beside the exe and reads da<softClass>.dag in the current folder: each test runs without temp.txt, in a fresh folder.
    public class myTitleImgCtlTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        private readonly string tempTxt = Path.Combine(System.Windows.Forms.Application.StartupPath, "temp.txt");

        public myTitleImgCtlTests()
        {
            Directory.CreateDirectory(folder);
            Environment.CurrentDirectory = folder;
            File.Delete(tempTxt);
        }

        public void Dispose()
        {
            File.Delete(tempTxt);
        }

        [Fact]
        public void settempAddsAndOverwritesKeysThatGettempReadsBack()
        {
            myTitleImgCtl ctl = new myTitleImgCtl();
            ctl.settemp("userId", "u1");
            ctl.settemp("loadCnt", "5");
            ctl.settemp("userId", "u2");
            Assert.Equal("u2", ctl.gettemp("userId"));
            Assert.Equal("5", ctl.gettemp("loadCnt"));
            // A key that was never set reads back as an empty string, not null.
            Assert.Equal("", ctl.gettemp("never"));
            Assert.True(File.Exists(tempTxt));
        }

        [Fact]
        public void setSoftMessageCountsLaunchesAndReadsRegNo()
        {
            // The expected "R1" shows that only the first line of the dag file is used, with its
            // surrounding spaces trimmed.
            File.WriteAllText(Path.Combine(folder, "daX.dag"), " R1 \r\nsecond line\r\n");
            myTitleImgCtl first = new myTitleImgCtl();
            first.setSoftMessage("id", "ver", "xu", "X", "");
            Assert.Equal("id|ver|xu|R1|1", first.getSoftMessage());

            myTitleImgCtl second = new myTitleImgCtl();
            second.setSoftMessage("id", "ver", "xu", "X", "");
            Assert.Equal("id|ver|xu|R1|2", second.getSoftMessage());

            myTitleImgCtl noDag = new myTitleImgCtl();
            noDag.setSoftMessage("id", "ver", "xu", "Y", "");
            // Without daY.dag the fourth field is empty, yet the count still reaches 3, so
            // launches are counted across all softClass values.
            Assert.Equal("id|ver|xu||3", noDag.getSoftMessage());
        }

        [Fact]
        public void storedUserIdIsGivenAfterTheNextLoad()
        {
            // The id is set on a discarded instance, and a new instance must return it once
            // setSoftMessage has run.
            new myTitleImgCtl().setUserId("u42");
            myTitleImgCtl ctl = new myTitleImgCtl();
            ctl.setSoftMessage("id", "ver", "xu", "X", "");
            Assert.Equal("u42", ctl.getUserId());
        }
    }
}
