using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Net;
using System.Runtime.Serialization.Json;

namespace DataTransfer.myClass
{
    /// <summary>
    /// Talks HTTP to the scale server whose address the setting ScaleServer gives.
    /// </summary>
    public class WebClass
    {
        public static string ServerUrl = ConfigurationManager.AppSettings["ScaleServer"];

        /// <summary>
        /// True when the server accepts the user; a refusal or a server that cannot be reached
        /// gives false.
        /// </summary>
        public static bool UserLogin(string name, string password)
        {
            try
            {
                using (WebClient wc = new WebClient())
                {
                    NameValueCollection values = new NameValueCollection();
                    values.Add("name", name);
                    values.Add("password", password);
                    wc.UploadValues(ServerUrl + "login", values);
                    return true;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
            return false;
        }

        /// <summary>
        /// The server's scales, sent as JSON in the form ScaleInfo.toJson writes; empty when the
        /// server cannot be reached.
        /// </summary>
        public static List<DataClass.Model.ScaleInfo> getScaleList()
        {
            try
            {
                using (WebClient wc = new WebClient())
                {
                    byte[] data = wc.DownloadData(ServerUrl + "scales");
                    DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(List<DataClass.Model.ScaleInfo>));
                    return (List<DataClass.Model.ScaleInfo>)serializer.ReadObject(new MemoryStream(data));
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
            return new List<DataClass.Model.ScaleInfo>();
        }
    }
}
