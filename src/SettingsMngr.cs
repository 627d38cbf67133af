        using System;
        using System.IO;
        using System.Windows.Forms;
        using System.Collections;
        
        namespace FileDepUI
        {
            /// <summary>
            /// Reads and writes the settings.
            /// </summary>
            public class SettingsMngr
            {
                public SettingsMngr()
                {
        
                }

                /// <summary>
                /// it reads the settings for the table rows having the same key as duplicate.
                /// </summary>
                /// <param name="settingsFile">the settings file.</param>
                /// <returns>the hashtable with the values.</returns>
                public Hashtable readSettings(string  settingsFile)
                {
                    // Each key maps to an ArrayList of distinct values in first-seen order.
                    Hashtable htSettings = new Hashtable();
                    StreamReader sr = null;
                    try
                    {
                        sr = new StreamReader(settingsFile);

                        string strLine;
                        //--forever loop--
                        while (((strLine = sr.ReadLine()) != null))
                        {
                            string key,value;
                            // The Length>1 test keeps Substring(0,2) from throwing on a
                            // one-character line. Lines starting with "//" are skipped.
                            if (strLine.Length < 1 || (strLine.Length > 1 && strLine.Substring(0, 2) == "//")) continue;//comment or empty line is ignored
                            // A line without '=' is skipped, so the settings after it are still read.
                            int index=strLine.IndexOf("=",0);//got the first indexOf
                            if(index < 0) continue;
                            // Only the first '=' splits the line, so values may contain '='. Keys
                            // are case-sensitive.
                            key=strLine.Substring(0,index);//upto "="
                            value=strLine.Substring(index+1);//afte "="
                            if(htSettings.ContainsKey(key))
                            {
                                // An exact repeat of a value under the same key is dropped.
                                if(!((ArrayList)htSettings[key]).Contains(value))
                                    ((ArrayList)htSettings[key]).Add(value);
                            }
                            else
                            {
                                ArrayList arrValues=new ArrayList();
                                arrValues.Add(value);
                                htSettings.Add(key,arrValues);//in the settings file,first entry becomes the key

                            }
                        }
                    }
                    catch(Exception e)
                    {
                        MessageBox.Show(e.ToString());
                    }
                    finally
                    {
                        // The file is released even when reading fails, so a later save can write it.
                        if(sr != null) sr.Close();
                    }
                    return htSettings;
                }//--end method

                /// <summary>
                /// Writes the settings in the file.
                /// </summary>
                /// <param name="settingsFile">the settings file.</param>
                /// <param name="htSettings">the hastable containing the settings.</param>
                public void writeSettings(string  settingsFile,Hashtable htSettings)
                {
                    try
                    {
                        string key;
                        ArrayList arrValues;

                        // Overwrites the whole file. Keys come out in Hashtable order, and any
                        // "//" comment lines read earlier are not written back.
                        StreamWriter outFile=new StreamWriter(settingsFile);
                        foreach (DictionaryEntry entry in htSettings)
                        {
                            key=(string)entry.Key;
                            arrValues=(ArrayList)entry.Value;
                            // One key=value line per value, which readSettings reads back into the
                            // same lists.
                            foreach(string value in arrValues)
                                outFile.WriteLine(key+"="+value);
                        }
                        outFile.Flush();
                        outFile.Close();
                    }
                    catch(Exception e)
                    {
                        MessageBox.Show(e.ToString(),"writeSettings");
                    }
                }//--end method writeSettings--
            }//--end class SettingsMngr--
        }// end namespace
