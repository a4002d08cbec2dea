/*
 * Exercises the web helpers against a LoopbackHttp server whose handler answers by URL path or by
 * the SOAPAction header. The image test checks that a 200 answer comes back as a stream of the
 * same bytes and that a 404 comes back as null. The service test builds a DiffGram data set by
 * hand and wraps each answer in an envelope through SoapAnswer. It then checks one synchronous
 * call, two asynchronous calls and the request bodies the server recorded.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Threading;
using CommTool.MyService;
using CommTool.WebService;
using Xunit;

namespace AlnoZa.Tests
{
    public class CommToolTests
    {
        [Fact]
        public void WebImageReturnsTheBytesOrNull()
        {
            byte[] picture = { 1, 2, 3, 4 };
            // Only this one path gets the picture. Any other path gets a 404 with an empty body,
            // which getUrlImageStream must turn into null.
            using (LoopbackHttp http = new LoopbackHttp(r => r.Url.AbsolutePath == "/nes/a.gif"
                ? Tuple.Create(200, "image/gif", picture)
                : Tuple.Create(404, "text/plain", new byte[0])))
            {
                using (Stream s = CommTool.WebImage.WebImage.getUrlImageStream(http.BaseUrl + "nes/a.gif"))
                {
                    // The stream is copied out whole so that its bytes can be compared with the
                    // array the server sent.
                    MemoryStream copy = new MemoryStream();
                    s.CopyTo(copy);
                    Assert.Equal(picture, copy.ToArray());
                }
                Assert.Null(CommTool.WebImage.WebImage.getUrlImageStream(http.BaseUrl + "nes/missing.gif"));
            }
        }

        /// <summary>
        /// Builds the envelope an ASMX service returns: the method name with Response and Result
        /// appended, in the tempuri.org namespace. For example, SoapAnswer("DelOnlinGame",
        /// "0|deleted") wraps 0|deleted in DelOnlinGameResult inside DelOnlinGameResponse. The
        /// result is inserted as raw text, so it may itself be XML such as a data set.
        /// </summary>
        private static byte[] SoapAnswer(string method, string result)
        {
            return Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?>"
                + "<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>"
                + "<" + method + "Response xmlns=\"http://tempuri.org/\"><" + method + "Result>" + result
                + "</" + method + "Result></" + method + "Response></soap:Body></soap:Envelope>");
        }

        [Fact]
        public void ServiceCallsTheWebService()
        {
            // One row with a mainGrade of 12 gives the asynchronous call something checkable to
            // return.
            DataTable table = new DataTable("users");
            table.Columns.Add("userid");
            table.Columns.Add("mainGrade");
            table.Rows.Add("7", "12");
            DataSet ds = new DataSet("NewDataSet");
            ds.Tables.Add(table);
            StringWriter xml = new StringWriter();
            ds.WriteXmlSchema(xml);
            // Schema and DiffGram go into one writer and together form the GetOnLineUser result. A
            // StringWriter makes the schema start with a utf-16 declaration, which is stripped
            // next because a declaration cannot sit inside the envelope.
            ds.WriteXml(xml, XmlWriteMode.DiffGram);
            // The data set's own elements are in no namespace, as a web service writes them.
            string dataSet = xml.ToString().Replace("<?xml version=\"1.0\" encoding=\"utf-16\"?>", "").Replace("<NewDataSet>", "<NewDataSet xmlns=\"\">");

            // The answer is chosen by the SOAPAction header. Anything that is neither DelOnlinGame
            // nor UpdateUserExperience gets the data set, which covers GetOnLineUser.
            using (LoopbackHttp http = new LoopbackHttp(r => Tuple.Create(200, "text/xml; charset=utf-8",
                r.Headers["SOAPAction"].Contains("DelOnlinGame") ? SoapAnswer("DelOnlinGame", "0|deleted")
                : r.Headers["SOAPAction"].Contains("UpdateUserExperience") ? SoapAnswer("UpdateUserExperience", "") : SoapAnswer("GetOnLineUser", dataSet))))
            {
                Service service = WebServiceHelper.CreateMyService(http.BaseUrl + "CommWebservice/Service.asmx");
                Assert.Equal("0|deleted", service.DelOnlinGame("3|Contra|fcroms"));
                // Requests[0] is the body of the first call, so the argument string must have
                // travelled in the request.
                Assert.Contains("3|Contra|fcroms", http.Requests[0]);

                DataSet result = null;
                ManualResetEvent done = new ManualResetEvent(false);
                // The completed event can fire on another thread, so the test blocks on the event
                // instead of reading result at once.
                service.GetOnLineUserCompleted += (sender, e) => { result = e.Result; done.Set(); };
                service.GetOnLineUserAsync("alice", "ttt");
                service.UpdateUserExperienceAsync("alice|1");
                Assert.True(done.WaitOne(5000));
                // Three requests are expected: the synchronous call and the two asynchronous ones.
                // The update has no completion handler, so this count is how the test knows the
                // update arrived.
                Assert.True(SpinWait.SpinUntil(() => http.Requests.Count == 3, 5000));
                Assert.Contains(http.Requests, r => r.Contains("<userNames>alice</userNames>"));
                Assert.Contains(http.Requests, r => r.Contains("alice|1"));
                Assert.Equal("12", result.Tables[0].Rows[0]["mainGrade"].ToString());
            }
        }
    }
}
