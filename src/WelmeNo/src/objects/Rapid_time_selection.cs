using System;
using System.Collections.Generic;
using System.IO;

namespace WelmeNo.src.objects
{
    internal class Rapid_time_selection : Rapid
    {
        /// <summary>
        /// Refilled by each call, with the samples of that call's interval only.
        /// </summary>
        Dictionary<DateTime, int> m_TimeAndWeight = new Dictionary<DateTime,int >();

        public Rapid_time_selection(string pathRapidFile):base(pathRapidFile)
        {
            
        }
        public Dictionary<DateTime, int > SelectTimeInterval(DateTime a, DateTime b)
        {
            m_TimeAndWeight = new Dictionary<DateTime, int>();
            using (StreamReader s = new StreamReader ( m_CurrentRapidFile, System.Text.Encoding.UTF8))
            {
                string fileName = Path.GetFileNameWithoutExtension(m_CurrentRapidFile);
                // The file name must be a yyMMdd date; any other name throws before a line is read.
                DateTime fileDate = DateTime.ParseExact(fileName, "yyMMdd", null);
                for (string line = s.ReadLine(); line != null; line = s.ReadLine())
                {
                    // Each line holds the seconds since midnight in its first five characters and the
                    // weight in characters 15 to 20; shorter lines throw.
                    string time = line.Substring(0, 5);
                    int weight = int.Parse(line.Substring(15, 6));

                    int addTime  = int.Parse(time);
                    DateTime rapidTime = fileDate.AddSeconds(addTime);

                    // Both bounds are exclusive, so samples exactly at a or b are dropped.
                    // Two samples in the same second keep the last one.
                    if (rapidTime > a && rapidTime < b)
                    {
                        m_TimeAndWeight[rapidTime] = weight;
                    }

                }
            }
            return m_TimeAndWeight;
        }
    }
}
