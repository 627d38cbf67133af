        using System;
        using System.Windows.Forms;
        using System.IO;
        
        namespace FileDepUI
        {
            /// <summary>
            /// This class runs an extern application , like external "exe applications".
            /// </summary>
            public class RunExternalApplications
            {
                public RunExternalApplications()
                {
                }

                ///<summary>
                /// It runs an application.
                /// </summary>
                /// <param name="applicationName">the name (in the current directory).</param>
                /// <param name="inputParams">the input parameters for not drawing any graph.</param>
                /// <param name="wait">it waits for if the function returns.</param>
                /// <param name="runAtBackground">the application should run at background if true.</param>
                public static void startProcess( string applicationName,string inputParams,bool wait,bool runAtBackground)
                {
                    try
                    {
                        // The executable is resolved against the process's current directory at
                        // call time, not the program's own folder.
                        string processPath=Directory.GetCurrentDirectory() + @"\" +applicationName;//application name
                        if(File.Exists(processPath))//check
                        {
                            System.Diagnostics.ProcessStartInfo startInfo=new System.Diagnostics.ProcessStartInfo();
                            startInfo.FileName=processPath;
                            if(runAtBackground)//should run at background
                                startInfo.WindowStyle=System.Diagnostics.ProcessWindowStyle.Hidden;
                            // Arguments are passed as one string, so the caller must quote paths
                            // containing spaces.
                            startInfo.Arguments=inputParams;//no otput
                            // With wait true, WaitForExit blocks the calling thread, which is the
                            // UI thread when called from a form, until the child exits.
                            System.Diagnostics.Process externalProcess= System.Diagnostics.Process.Start(startInfo);
                            if(wait)
                                externalProcess.WaitForExit(); // Waits here for the process to exit.
                            externalProcess.Close(); // Frees the handle; a process not waited for runs on.
                        }
                        else
                            MessageBox.Show(applicationName + " could not be found in " + Directory.GetCurrentDirectory (),"Missing Executable");
                    }
                    catch(Exception e)
                    {
                        MessageBox.Show(e.ToString());
                    }
                }


                ///<summary>
                /// It runs an application with following parameters (path is the output path).
                /// </summary>
                /// <param name="path">the dbg file needs to be record..</param>
                /// <param name="applicationName">the name (in the current directory).</param>
                /// <param name="inputParams">the input parameters for drawing graph (or not drawing).</param>
                /// <param name="wait">it waits for if the function returns.</param>
                /// <param name="runAtBackground">the application should run at background if true.</param>
                public static void startRiskCalculator(string path,string applicationName,string inputParams,bool wait,bool runAtBackground)
                {
                    // The current directory is process-wide, so changing it also changes how
                    // relative paths resolve elsewhere, including getFileMetrics and the other
                    // start methods.
                    string currentDir=Directory.GetCurrentDirectory();
                    try
                    {
                        // Set a new current directory to the output   path
                        Directory.SetCurrentDirectory(path);
                        // applicationName is relative, so it is looked up inside path after the
                        // directory change.
                        if(File.Exists(applicationName))//check
                        {
                            System.Diagnostics.ProcessStartInfo startInfo=new System.Diagnostics.ProcessStartInfo();
                            startInfo.FileName=applicationName;
                            if(runAtBackground)//should run at background
                                startInfo.WindowStyle=System.Diagnostics.ProcessWindowStyle.Hidden;
                            startInfo.Arguments=inputParams;//path is the output file, dbg path is the input. also check for generating image, parameter 4
                            System.Diagnostics.Process externalProcess= System.Diagnostics.Process.Start(startInfo);
                            if(wait)
                                externalProcess.WaitForExit(); // Waits here for the process to exit.
                            externalProcess.Close(); // Frees the handle; a process not waited for runs on.
                        }
                        else
                            MessageBox.Show(applicationName + " could not be found in " + Directory.GetCurrentDirectory (),"Missing Executable");
                    }
                    catch(Exception e)
                    {
                        MessageBox.Show(e.ToString());
                    }
                    finally
                    {
                        // The current directory is restored whether or not the start failed.
                        Directory.SetCurrentDirectory(currentDir);
                    }
                }

                ///<summary>
                /// It runs an application with following parameters (path is the output path).
                /// </summary>
                /// <param name="applicationName">the name (in the current directory).</param>
                /// <param name="inputParams">the col range of the file to be considered [as well as source code path, and table delimited name of the file.</param>
                /// <param name="wait">it waits for if the function returns.</param>
                /// <param name="runAtBackground">the application should run at background if true.</param>
                public static void startMetricAnalyzer(string applicationName,string inputParams,bool wait,bool runAtBackground)
                {
                    try
                    {
                        // Resolved against the current directory, like startProcess.
                        string processPath=Directory.GetCurrentDirectory() + @"\" +applicationName;//application name
                        if(File.Exists(processPath))//check
                        {
                            System.Diagnostics.ProcessStartInfo startInfo=new System.Diagnostics.ProcessStartInfo();
                            startInfo.FileName=processPath;
                            if(runAtBackground)//should run at background
                                startInfo.WindowStyle=System.Diagnostics.ProcessWindowStyle.Hidden;
                            startInfo.Arguments=inputParams;//path is the output file, dbg path is the input. also check for generating image, parameter 4
                            // Blocks the caller until exit when wait is true.
                            System.Diagnostics.Process externalProcess= System.Diagnostics.Process.Start(startInfo);
                            if(wait)
                                externalProcess.WaitForExit(); // Waits here for the process to exit.
                            externalProcess.Close(); // Frees the handle; a process not waited for runs on.
                        }
                        else
                            MessageBox.Show(applicationName + " could not be found in " + Directory.GetCurrentDirectory (),"Missing Executable");
                    }
                    catch(Exception e)
                    {
                        MessageBox.Show(e.ToString());
                    }
                }

            }//--end class RunExternalApplications
        }// end namespace
