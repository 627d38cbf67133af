        using System;
        using System.IO; 
        using System.Collections;
        using System.Windows.Forms;
        
        namespace FileDepUI
        {
            /// <summary>
            /// It composes/produces the various metrics.
            /// </summary>
            public class MetricComposer
            {
                private string outPutDirectory;
                private Hashtable htFileNameSCSize;
                private Hashtable htFileNameGlobalObjCount;
                private Hashtable htFileNameFanInSize;
                private Hashtable htFileNameFanOutSize;
                
                private StreamWriter outMMetric = null;//for "many metric" file
        
                /// <summary>
                /// Initializes an instance of MetricConposer
                /// </summary>
                /// <param name="outPutDir">the directory for the output files</param>
                public  MetricComposer(string  outPutDir)
                {
                    // Must be set first: each of the four readers below builds its input path from
                    // this directory.
                    outPutDirectory=outPutDir;
                    // The strong-component and global-object tables hold int values, while the
                    // fan-in and fan-out tables hold the raw text from their files.
                    // printManyMetrics casts each one to match.
                    htFileNameSCSize=getFileNameSCSize();
                    htFileNameGlobalObjCount=getFileNameGObjectCount();
                    htFileNameFanInSize=getFileNameFanInSize();
                    htFileNameFanOutSize=getFileNameFanOutSize();
                }
        
                /// <summary>
                /// It outputs the "Fan In Density" file.
                /// Fan indensity means : for a file having fan in 3 means 3 files dependso on the file
                /// </summary>
                public void printFanInDensity()
                {
                    // A missing output directory or a locked file lands in the catch, which only
                    // shows a message box. No exception reaches the caller.
                    try
                    {
                        int fanInSize;
                        Hashtable htTemp=new Hashtable();
                   
                        // This counts how many files share each fan-in value. For example, fan-ins
                        // of 0, 2, 2 and 5 give 0→1, 2→2 and 5→1.
                        foreach(DictionaryEntry entry in htFileNameFanInSize)
                        {
                            // Convert.ToInt32 parses the stored text. A non-numeric fan-in throws
                            // and ends the whole report through the outer catch.
                            fanInSize=Convert.ToInt32(entry.Value); //the fanin of the file
                            if(htTemp.ContainsKey(fanInSize))//track how many files have same fanin
                                htTemp[fanInSize]=(int)htTemp[fanInSize]+1;
                            else
                                htTemp.Add(fanInSize,1);
                        }
                        // The file is overwritten on each call.
                        StreamWriter outFile=new StreamWriter(outPutDirectory + @"\FanInDensity.ini");//output file
                        outFile.WriteLine("Fan In Density");
                        outFile.WriteLine("Fan In Size\tNumber of Files With That Fan In");
                        // Hashtable enumeration order is unspecified, so the rows come out in no
                        // particular order of fan-in size.
                        foreach(DictionaryEntry entry in htTemp) 
                            outFile.WriteLine(entry.Key+"\t"+entry.Value);
                        outFile.Flush();
                        outFile.Close();
                    }
                    catch(Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show(ex.ToString(), "printFanInDensity");
                    }
                }
                /// <summary>
                /// It outputs the "Fan Out Density" file.
                /// Fan Out density means : for a file having fan out 3 means the file depends on 3 files.
                /// </summary>
                public void printFanOutDensity()
                {
                    try
                    {
            
                        int fanOutSize;
                        Hashtable htTemp=new Hashtable();
                   
                        // Same counting as the fan-in density, done over the fan-out table.
                        foreach(DictionaryEntry entry in htFileNameFanOutSize)
                        {
                            fanOutSize=Convert.ToInt32(entry.Value); //the fanout of the file
                            if(htTemp.ContainsKey(fanOutSize))//track how many files have same fanout
                                htTemp[fanOutSize]=(int)htTemp[fanOutSize]+1;
                            else
                                htTemp.Add(fanOutSize,1);
                        }
                        StreamWriter outFile=new StreamWriter(outPutDirectory + @"\FanOutDensity.ini");//output file
                        outFile.WriteLine("Fan Out Density");
                        outFile.WriteLine("Fan Out Size\tNumber of Files With That Fan Out");
                        // Row order is unspecified, as with the fan-in density.
                        foreach(DictionaryEntry entry in htTemp) 
                            outFile.WriteLine(entry.Key+"\t"+entry.Value);
                        outFile.Flush();
                        outFile.Close();
                    }
                    catch(Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show(ex.ToString(), "printFanOutDensity");
                    }
                }
        
                /// <summary>
                /// It outputs the "Strong Component Density" file.
                /// Strong component indensity means : number of strongcomponent with X size
                /// </summary>
                public void printStrongCompDensity()
                {
                    try
                    {
            
                        int scSize;
                        Hashtable htTemp=new Hashtable();
                   
                        // The table has one entry per file, so a component of size N adds N to the
                        // count for N.
                        foreach(DictionaryEntry entry in htFileNameSCSize)
                        {
                            scSize=Convert.ToInt32(entry.Value); //scSize
                            if(htTemp.ContainsKey(scSize))// keep track of the number of files having the same strong component
                                htTemp[scSize]=(int)htTemp[scSize]+1;
                            else
                                htTemp.Add(scSize,1);
                        }
                        StreamWriter outFile=new StreamWriter(outPutDirectory + @"\ComponentDensity.ini");//output file
                        outFile.WriteLine("Strong Component Density");
                        outFile.WriteLine("Component Size\tNumber of Component with this size");
                        // Dividing by the size turns a file count into a component count. For
                        // example, 6 files in size-3 components give 3→2. Size-1 files appear as
                        // 1→(number of such files).
                        foreach(DictionaryEntry entry in htTemp) 
                            outFile.WriteLine(entry.Key+"\t"+(int)entry.Value/(int)entry.Key);
                        outFile.Flush();
                        outFile.Close();
                    }
                    catch(Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show(ex.ToString(), "printStrongCompDensity");
                    }
                }
        
                /// <summary>
                /// It gets the a list of file name to total number of files in same strong component.
                /// strong component detection is assumed to be done in other metric.
                /// format : file1 size
                ///          file2 size
                ///          file3 size ....
                /// </summary>
                /// <returns>the hash table having file name as key, and size of the strong component as value</returns>
                public Hashtable getFileNameSCSize()
                {
                    Hashtable htTemp=new Hashtable();
                    try
                    {
                        //-------------Check the file--------------
                        string compFile=outPutDirectory+@"\Component.ini";
                        // Reads the same Component.ini that readStrongComponents parses.
                        StreamReader sr = new StreamReader(compFile);//component file
            
                        string strLine;
                        //--forever loop--
                        while (((strLine = sr.ReadLine()) != null))
                        {
                            // Line format: first field, member count, then member names, with a
                            // trailing tab that leaves an empty last field.
                            if(strLine.Length<1) //empty line
                                continue;
                            string[] arrLine=strLine.Split('\t');//tab-delimited
                            if (arrLine.Length<2)//not propoerly formatted
                                continue;
                            try
                            {
                                // A non-numeric count is caught per line, so reading goes on
                                // with the next line.
                                int count=Convert.ToInt32(arrLine[1]);//getting the total component count
                                // Single-file component: only the first field is recorded, with
                                // size 1.
                                if(count==1)//then no file name has been recorded,only count was written
                                {
                                    htTemp.Add(arrLine[0],count);
                                }
                                else if(count>1) //components having more than 1 file
                                {
                          
                                    // The upper bound Length-1 leaves out the empty field after
                                    // the trailing tab.
                                    for(int i=2;i<arrLine.Length-1;i++)//starting from 2 to spare "Component:" and file count
                                    {
                                        // Hashtable.Add throws on a file name already present.
                                        // That exception is caught per line, so the rest of that
                                        // component's members are skipped.
                                        htTemp.Add(arrLine[i],count);//adding component having more than 1 file
                                    }
                                }
                            }
                            catch(Exception e)
                            {
                                System.Windows.Forms.MessageBox.Show(e.Message,"Exception in getFileNameSCSize");
                            }
                        }//--end forever loop--
                        sr.Close();
                    }
                    catch(Exception e)
                    {
                        System.Windows.Forms.MessageBox.Show(e.Message,"Exception in getFileNameSCSize");
                    }
                    return htTemp;
                }//--end method getFileNameSCSize--
        
            
           
                /// <summary>
                /// It gets a hashtable containg file name to number of global object declared in the file
                /// </summary>
                /// <returns>the hash table having file name as key, global object count as value</returns>
                public Hashtable getFileNameGObjectCount()
                {
                    // Counts, per file, how many global objects it declares.
                    Hashtable htTemp=new Hashtable();
                    try
                    {
                        //-------------Check the file--------------
                        string gObjFile=outPutDirectory+@"\GObjectTable.txt";
                        StreamReader sr = new StreamReader(gObjFile);//global object file
            
                        string strLine;
                        //--forever loop--
                        while (((strLine = sr.ReadLine()) != null))
                        {
                            if(strLine.Length<1) //empty line
                                continue;
                            string[] arrLine=strLine.Split('\t');//tab-delimited
                            // Lines with fewer than two fields are skipped here. A line with two
                            // to eight fields reaches arrLine[8], throws IndexOutOfRange, and is
                            // reported and skipped by the inner catch.
                            if (arrLine.Length<2)//not propoerly formatted
                                continue;
               
                            try
                            {
                                string varName=arrLine[0];//variable name
                  
                                string fileName=arrLine[8];//file name
                                // Names containing ':' are not counted.
                                string []arrVarName=varName.Split(':');
                                if(arrVarName.Length>1)//if variable name has ":"
                                    continue;//global variable has single name
                              
                                int counter=1;
                                if(htTemp.ContainsKey(fileName))
                                {
                                    counter=(int)htTemp[fileName];
                                    counter++;
                                    htTemp[fileName]=counter;//keep track how many time declared
                                }
                                else//not declared yet
                                    htTemp.Add(fileName,counter);
                      
                      
                            }
                            catch(Exception e)
                            {
                                System.Windows.Forms.MessageBox.Show(e.Message,"Exception in getFileNameGObjectCount");
                            }
                        }//--end forever loop--
                        sr.Close();
                    }
                    catch(Exception e)
                    {
                        System.Windows.Forms.MessageBox.Show(e.Message,"Exception in getFileNameGObjectCount");
                    }
                    return htTemp;
                }//--end method getFileNameGObjectCount--
        
           
                /// <summary>
                /// It reads all the processed file from "FanInForEachFile.ini" files
                /// </summary>
                /// <returns>the array list which contains the processed file's path </returns>
                public ArrayList getProcessedFileList()
                {
                    // Returns the first field of every data line in FanInForEachFile.ini, in file
                    // order. Duplicates are kept.
                    ArrayList arrList=new ArrayList();
                    try
                    {
            
                        string fanInFile=outPutDirectory+@"\FanInForEachFile.ini";
                        StreamReader sr = new StreamReader(fanInFile);//fan in file
            
                        string strLine;
                        int callCounter=0;
                        //--forever loop--
                        while (((strLine = sr.ReadLine()) != null))
                        {
                            // The first two lines are always skipped, whatever they contain.
                            callCounter++;
                            if(callCounter<3)//header has two lines followed by actual content
                                continue;
                            if(strLine.Length<1) //empty line
                                continue;
                            string[] arrLine=strLine.Split('\t');//tab-delimited
                  
                            try
                            {
                                string fileName=arrLine[0];//file path
                                arrList.Add(fileName);
                            }
                            catch(Exception e)
                            {
                                System.Windows.Forms.MessageBox.Show(e.Message,"Exception in getProcessedFileList");
                            }
                        }//--end forever loop--
                        sr.Close();
                    }
                    catch(Exception e)
                    {
                        System.Windows.Forms.MessageBox.Show(e.Message,"Exception in getProcessedFileList");
                    }
                    return arrList;
                }//--end method getProcessedFileList--
        
                /// <summary>
                /// It reads all file names with their fan-in (as given in "FanInForEachFile.ini").
                /// </summary>
                /// <returns>the hashtable containing the file name (full path) as the key and fan-in as the value</returns>
                public Hashtable getFileNameFanInSize()
                {
                    // Keys are the full paths as written in the file. printManyMetrics looks them
                    // up with exactly that string, so a path spelled differently gets fan-in "0".
                    Hashtable htTemp=new Hashtable();
                    try
                    {
            
                        string fanInFile=outPutDirectory+@"\FanInForEachFile.ini";
                        StreamReader sr = new StreamReader(fanInFile);//fan in file
            
                        string strLine;
                        int callCounter=0;
                        //--forever loop--
                        while (((strLine = sr.ReadLine()) != null))
                        {
                            callCounter++;
                            if(callCounter<3)//header has two lines followed by actual content
                                continue;
                            if(strLine.Length<1) //empty line
                                continue;
                            string[] arrLine=strLine.Split('\t');//tab-delimited
                  
                            try
                            {
                                string fileName=arrLine[0];//file name
                                // A data line with no tab throws here and is skipped by the inner
                                // catch.
                                string fanInNumber=arrLine[1];//fanin number
                                // The value stays a string. A repeated file name makes Add throw;
                                // the message is shown and the first value is kept.
                                htTemp.Add(fileName,fanInNumber);
                            }
                            catch(Exception e)
                            {
                                System.Windows.Forms.MessageBox.Show(e.Message,"Exception in getFileNameFanInSize");
                            }
                        }//--end forever loop--
                        sr.Close();
                    }
                    catch(Exception e)
                    {
                        System.Windows.Forms.MessageBox.Show(e.Message,"Exception in getFileNameFanInSize");
                    }
                    return htTemp;
                }//--end method getFileNameFanInSize--
        
                /// <summary>
                /// It reads all file names with their fan-out (as given in "FanOutForEachFile.ini").
                /// </summary>
                /// <returns>the hashtable containing the file name (full path) as the key and fan-out as the value</returns>
                public Hashtable getFileNameFanOutSize()
                {
                    // Mirrors getFileNameFanInSize over FanOutForEachFile.ini.
                    Hashtable htTemp=new Hashtable();
                    try
                    {
                        string fanOutFile=outPutDirectory+@"\FanOutForEachFile.ini";
                        StreamReader sr = new StreamReader(fanOutFile);//fan out file
            
                        string strLine;
                        int callCounter=0;
                        //--forever loop--
                        while (((strLine = sr.ReadLine()) != null))
                        {
                            callCounter++;
                            if(callCounter<3)//header has two lines followed by actual content
                                continue;
                            if(strLine.Length<1) //empty line
                                continue;
                            string[] arrLine=strLine.Split('\t');//tab-delimited
                  
                            try
                            {
                                string fileName=arrLine[0];//file name
                                string fanOutNumber=arrLine[1];//fanout number
                                // The value stays a string, and the first entry wins on a
                                // duplicate name.
                                htTemp.Add(fileName,fanOutNumber);
                            }
                            catch(Exception e)
                            {
                                System.Windows.Forms.MessageBox.Show(e.Message,"Exception in getFileNameFanOutSize");
                            }
                        }//--end forever loop--
                        sr.Close();
                    }
                    catch(Exception e)
                    {
                        System.Windows.Forms.MessageBox.Show(e.Message,"Exception in getFileNameFanOutSize");
                    }
                    return htTemp;
                }//--end method getFileNameFanOutSize--
        
           
                /// <summary>
                /// It gets the file statistics from "FileMetricByAnal.txt" which is generated by an earlier metric tool.
                /// </summary>
                /// <returns>the arraylist containing the file and its statistics</returns>
                public ArrayList getFileMetrics()
                {
                    // Unlike the other readers, this one reads from the process's current
                    // directory, not the output directory. A change of current directory (see
                    // startRiskCalculator) changes which file is read.
                    ArrayList arrList=new ArrayList();
                    try
                    {
                        //-------------Check the file--------------
                        string fileMetricFile=Directory.GetCurrentDirectory()+@"\FileMetricByAnal.txt";
                        StreamReader sr = new StreamReader(fileMetricFile);//file metric file
            
                        string strLine;
                        int counter=0;
                        //--forever loop--
                        while (((strLine = sr.ReadLine()) != null))
                        {
                            counter++;
                            //starting from the second line, as the first line only contains the header
                            if(counter<2)
                                continue;
                            // Any line shorter than 5 characters is skipped, not only empty ones.
                            if(strLine.Length<5) //empty line
                                continue;
                            string[] arrLine=strLine.Split('\t');//tab-delimited
                  
                            try
                            {
                                // Fields of all lines are appended into one flat list with no row
                                // boundaries. The caller must know the field count per row to
                                // split it.
                                for(int i=0;i<arrLine.Length;i++)
                                    arrList.Add(arrLine[i]);
                            }
                            catch(Exception e)
                            {
                                System.Windows.Forms.MessageBox.Show(e.Message,"Exception in getFileMetrics");
                            }
                        }//--end forever loop--
                        sr.Close();
                    }
                    catch(Exception e)
                    {
                        System.Windows.Forms.MessageBox.Show(e.Message,"Exception in getFileMetrics");
                    }
                    return arrList;
                }//--end method getFileMetrics--
        
        
                /// <summary>
                /// It outputs the files in the directory which has not been tagged for being used by others.
                /// </summary>
                public void printUnUsedFiles()
                {
                    try
                    {
            
                        string fileName;
                        int fanInSize;
                   
                        // Writes every file whose fan-in is exactly 0, one per line, in Hashtable
                        // order.
                        StreamWriter outFile=new StreamWriter(outPutDirectory + @"\UnUsedFiles.txt");//output file
                
                        foreach(DictionaryEntry entry in htFileNameFanInSize)
                        {
                            fileName=(string)entry.Key;//the file name
                            // A non-numeric fan-in throws and ends the report partway through,
                            // leaving the lines written so far in the stream.
                            fanInSize=Convert.ToInt32(entry.Value); //the fanin of the file
                            if(fanInSize==0)
                                outFile.WriteLine(fileName);
                        }
                        outFile.Flush();
                        outFile.Close();
                    }
                    catch(Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show(ex.ToString(), "printUnUsedFiles");
                    }
                }
         
                /// <summary>
                /// It prints the header for output "Many Metrics" file.
                /// </summary>
                public void printHeader4ManyMetrics()
                {
        
                    // Must run before printManyMetrics and closeFileStream4ManyMetrics, which use
                    // outMMetric without a null check.
                    outMMetric=new StreamWriter(outPutDirectory + @"\ManyMetrics-CC-LOC-Etc.ini");//output file
                    // With AutoFlush on, each Write reaches the file immediately, so rows written
                    // before a failure are kept.
                    outMMetric.AutoFlush=true;
                    outMMetric.WriteLine("Fan-in\tFan-out\tMax CC\tTotal CC\tAvg CC\tMax FunSize\tAvg FuncSize\t# of Func\tSC Size\tGObj Decl Count\tTotal LOC\tChange Duration\tChange Count\tFun 4 Max CC\tFun 4 Max LOC\tFile Name");
                }//--end method printHeader4ManyMetrics--
    
                /// <summary>
                /// It closes the file stream for "Many Metrics" file.
                /// </summary>
                public void closeFileStream4ManyMetrics()
                {
                    // Throws NullReferenceException if printHeader4ManyMetrics was never called.
                    outMMetric.Flush();
                    outMMetric.Close();
                }
    
                /// <summary>
                /// It prints the "Many Metrics" file.
                /// </summary>
                /// <param name="fileName">the name of the processed file with complete path</param>
                /// <param name="alFileMetrics">the list of file metrics</param>
                public void printManyMetrics(string fileName,ArrayList alFileMetrics)
                {
                    try

                    {
                        // A file missing from the fan-in table is written as "0".
                        string strFanin="0";
          
                        if(htFileNameFanInSize.ContainsKey(fileName))
                            strFanin=(string)htFileNameFanInSize[fileName];
                        outMMetric.Write(strFanin +"\t");
                        string strFanout="0";
          
                        if(htFileNameFanOutSize.ContainsKey(fileName))
                            strFanout=(string)htFileNameFanOutSize[fileName];
                        outMMetric.Write(strFanout +"\t");

                        // Takes the first nine entries of alFileMetrics in this fixed order. A
                        // list shorter than nine throws before any metric field is written,
                        // leaving a row with only fan-in and fan-out.
                        int counter=0;
                        string maxCC=(string)alFileMetrics[counter++];
                        string sumCC=(string)alFileMetrics[counter++];
                        string avgCC=(string)alFileMetrics[counter++];
                        string maxFunSize=(string)alFileMetrics[counter++];
                        string avgFunSize=(string)alFileMetrics[counter++];
                        string funCount=(string)alFileMetrics[counter++];
                        string noOfLines=(string)alFileMetrics[counter++];//total number of lines
                        string numberOfChanges=(string)alFileMetrics[counter++];
                        string durationOfChanges=(string)alFileMetrics[counter++];

                        outMMetric.Write(maxCC +"\t");
                        outMMetric.Write(sumCC +"\t");
                        outMMetric.Write(avgCC +"\t");
                        outMMetric.Write(maxFunSize +"\t");
                        outMMetric.Write(avgFunSize +"\t");
                        outMMetric.Write(funCount+"\t");
                        int strongCompSize=0;
                        if(htFileNameSCSize.ContainsKey(fileName))
                            strongCompSize=(int)htFileNameSCSize[fileName];
                        outMMetric.Write(strongCompSize.ToString() +"\t");
                        int globObjectCount=0;
                        if(htFileNameGlobalObjCount.ContainsKey(fileName))
                            globObjectCount=(int)htFileNameGlobalObjCount[fileName];
                        outMMetric.Write(globObjectCount.ToString() +"\t");
                        outMMetric.Write(noOfLines +"\t");

                        // The change values follow the line count in the header's order, then
                        // two fixed "0" fields for the two function columns.
                        outMMetric.Write(durationOfChanges +"\t");
                        outMMetric.Write(numberOfChanges+"\t");
                        outMMetric.Write("0" +"\t");
                        outMMetric.Write("0"+"\t");
                        outMMetric.Write(fileName+"\t");
                        outMMetric.WriteLine ();
                    }
                    catch(Exception ex)
                    {
                        // The partial row is ended here, so the next row starts on a line of its own.
                        System.Windows.Forms.MessageBox.Show(ex.Message,"Exception in printManyMetrics");
                      
                        outMMetric.WriteLine();
                        outMMetric.Flush();
                    }
                }// end method printManyMetrics
        
                /// <summary>
                /// It reads the components from "Component.ini"
                /// </summary>
                /// <returns>hashtable with the first file as the key and the array list of all the files of a component as the value</returns>
                public Hashtable readStrongComponents()
                {
                    // Only components with more than one file are kept. The key is the line's
                    // first field, which printTopSortedFilesAfterSCDetection matches against
                    // topo-sorted names.
                    Hashtable htTemp=new Hashtable();
                    try
                    {
                        //-------------Check the file--------------
                        string compFile=outPutDirectory+@"\Component.ini";
                        StreamReader sr = new StreamReader(compFile);//component file
            
                        string strLine;
                        //--forever loop--
                        while (((strLine = sr.ReadLine()) != null))
                        {
                            if(strLine.Length<1) //empty line
                                continue;
                            string[] arrLine=strLine.Split('\t');//tab-delimited
                            if (arrLine.Length<2)//not propoerly formatted
                                continue;
                            try
                            {
                                // A non-numeric count is caught per line, as in getFileNameSCSize.
                                int count=Convert.ToInt32(arrLine[1]);//getting the total component count
                                if(count>1) //components having more than 1 file
                                {
                                    string key=arrLine[0];//the first file would be the key
                                    ArrayList arrList=new ArrayList();
                                    // The member list runs from index 2 to Length-2, leaving out
                                    // the count and the empty field after the trailing tab.
                                    for(int i=2;i<arrLine.Length-1;i++)//starting from 2 to spare "Component:" and file count
                                    {
                                        arrList.Add(arrLine[i]);//individual file names of this component
                                    }
                                    // A repeated first field throws here, and that component is
                                    // skipped through the inner catch.
                                    htTemp.Add(key,arrList);//key and the component
                                }
                            }
                            catch(Exception e)
                            {
                                System.Windows.Forms.MessageBox.Show(e.Message,"Exception in readComponents");
                            }
                        }//--end forever loop--
                        sr.Close();
                    }
                    catch(Exception e)
                    {
                        System.Windows.Forms.MessageBox.Show(e.Message,"Exception in readComponents");
                    }
                    return htTemp;
                }//--end method readStrongComponents--
        
                /// <summary>
                /// Its reads the top sorted files from "topo.txt"
                /// </summary>
                /// <returns>array list containing top sorted files</returns>
                public ArrayList readTopoSortedFiles()
                {
                    // Flattens all lines into one ordered list, line by line.
                    ArrayList arrList=new ArrayList();
                    try
                    {
                        //-------------Check the file--------------
                        string topoFile=outPutDirectory+@"\topo.txt";
                        StreamReader sr = new StreamReader(topoFile);//topo sorted file
            
                        string strLine;
                        //--forever loop--
                        while (((strLine = sr.ReadLine()) != null))
                        {
                            if(strLine.Length<1) //empty line
                                continue;
                            string[] arrLine=strLine.Split('\t');//tab-delimited
                            // Each line is expected to end with a tab, so the last field is
                            // dropped. A line without a trailing tab loses its last real name.
                            for(int i=0;i<arrLine.Length-1;i++)//last index is empty
                                arrList.Add(arrLine[i]);
                        }//--end forever loop--
                        sr.Close();
                    }
                    catch(Exception e)
                    {
                        System.Windows.Forms.MessageBox.Show(e.Message,"Exception in readTopoSortedFiles");
                    }
                    return arrList;
                }//--end method readTopoSortedFiles--
        
                /// <summary>
                /// It outputs the topological sorted file after sc detection (that is, components are sorted one after another.
                /// it just differs with the orginal topo sort by the strong component files are grouped together).
                /// </summary>
                public void printTopSortedFilesAfterSCDetection() 
                {
                    try
                    {
                        // Where a topo-sorted name is the key of a multi-file component, all of
                        // that component's members are written in its place, in Component.ini
                        // order.
                        Hashtable htSC=readStrongComponents();
                        ArrayList alTopSorted=readTopoSortedFiles();
                        StreamWriter outFile=new StreamWriter(outPutDirectory+@"\TopSortedFilesAfterSC.txt");//output file
                        // Every other name is written as is, keeping the topological order.
                        foreach(string fileName in alTopSorted)
                        {
                            if(htSC.ContainsKey(fileName))
                            {
                                ArrayList alCom=(ArrayList)htSC[fileName];//if it is the starting file of a D2AG
                                foreach(string fName in alCom)
                                    outFile.WriteLine(fName);
                            }
                            else
                                outFile.WriteLine(fileName);
                
                        }
                        outFile.Flush();
                        outFile.Close();
                    }
                    catch(Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show(ex.ToString());
                    }
                }// end method printTopSortedFilesAfterSCDetection
        
                /// <summary>
                /// Reads one file name per non-empty line, in the order
                /// printTopSortedFilesAfterSCDetection wrote them.
                /// </summary>
                public ArrayList readTopSortedFilesAfterSCDetection()
                {
                    ArrayList arrList=new ArrayList();
                    try
                    {
                        //-------------Check the file--------------
                        string topoFile=outPutDirectory+@"\TopSortedFilesAfterSC.txt";
                        StreamReader sr = new StreamReader(topoFile);//topo sorted file
            
                        string strLine;
                        //--forever loop--
                        while (((strLine = sr.ReadLine()) != null))
                        {
                            if(strLine.Length<1) //empty line
                                continue;
                            arrList.Add(strLine);
                        }//--end forever loop--
                        sr.Close();
                    }
                    catch(Exception e)
                    {
                        System.Windows.Forms.MessageBox.Show(e.Message,"Exception in readTopSortedFilesAfterSCDetection");
                    }
                    return arrList;
                }
                /// <summary>
                /// Maps each first field to the names that follow it, leaving out the empty field
                /// after the trailing tab. A line with only a name and a trailing tab gives an
                /// empty list.
                /// </summary>
                public Hashtable readAdjList()
                {
                    Hashtable htAdj=new Hashtable();
                    try
                    {
                        //-------------Check the file--------------
                        string adjFile=outPutDirectory+@"\adjList.txt";
                        StreamReader sr = new StreamReader(adjFile);//adjacency list file
            
                        string strLine;
                        //--forever loop--
                        while (((strLine = sr.ReadLine()) != null))
                        {
                            if(strLine.Length<1) //empty line
                                continue;
                            string[] arrLine=strLine.Split('\t');//tab-delimited
                            if (arrLine.Length<2)//not propoerly formatted
                                continue;
                            try
                            {
                                string key=arrLine[0];
                                //copy the task from index 1 to length-1
                                //the last entry is empty
                                ArrayList arrList=new ArrayList();
                                for(int i=1;i<arrLine.Length-1;i++)
                                    arrList.Add(arrLine[i]);
                                // A repeated key throws, and that line is skipped through the
                                // inner catch.
                                htAdj.Add(key,arrList);
                            }
                            catch(Exception e)
                            {
                                System.Windows.Forms.MessageBox.Show(e.Message,"Exception in readAdjList");
                            }
                        }//--end forever loop--
                        sr.Close();
                    }
                    catch(Exception e)
                    {
                        System.Windows.Forms.MessageBox.Show(e.Message,"Exception in readAdjList");
                    }
                    return htAdj;
                }
        
                /// <summary>
                /// Each output row is: source index, target index, source name, target name. A file
                /// with no dependencies gets one row with target index 0.
                /// </summary>
                public void printDepPlotBeforeExpandingSC()
                {
                    StreamWriter outFile=null;
                    try
                    {
              
                        outFile=new StreamWriter(outPutDirectory+@"\DepPlotBeforeExpandingSC.ini");//output file
                        ArrayList topSortedFiles=readTopoSortedFiles();
                        // Indices count down from the list length. For example, with 11 files the
                        // first in topo order gets 11 and the last gets 1, so 0 never collides
                        // with a real index.
                        int number=topSortedFiles.Count;//11-item, top sorted has 11 files
                        //topo sorted contains a unique index for each file
                        Hashtable htNext=new Hashtable();//contains the File and its next number
                        foreach(string strFile in topSortedFiles)
                            htNext.Add(strFile,number--);//start from 11 and decrease
                        Hashtable htAdj=readAdjList();
                        // Rows follow Hashtable order, not topological order.
                        foreach(DictionaryEntry entry in htAdj)
                        {
                            string fileName=(string)entry.Key;
                            // A name absent from the topo list gives null here, and the unboxing
                            // throws, ending the plot through the outer catch.
                            int fileIndex=(int)htNext[fileName];//current number of the file, from htNext
                            ArrayList arrList=(ArrayList)entry.Value;//files its dependent on
                            bool isFileWritten=false;
                            foreach(string aFile in arrList)
                            {
                                int aFileNext=(int)htNext[aFile];//numbEr of its child
                                outFile.Write(fileIndex+"\t"+aFileNext+"\t");
                                outFile.WriteLine(fileName+"\t"+aFile);
                                isFileWritten=true;
                            }
                            if(isFileWritten==false)
                            {
                                outFile.Write(fileIndex+"\t0\t");
                                outFile.WriteLine(fileName+"\t");
                            }  
                
                        }
                        outFile.Flush();
                        outFile.Close();
                    }
                    catch(Exception ex)
                    {
                        // The rows written so far are kept and the file is released.
                        if(outFile!=null) outFile.Close();
                        System.Windows.Forms.MessageBox.Show(ex.ToString(), "printDepPlotBeforeExpandingSC");
                    }
                }//--end method printDepPlotBeforeExpandingSC--
        
                /// <summary>
                /// Same parsing as readAdjList, over DepTableTabDelimited.txt. Lines with no tab
                /// are not skipped here; they give an empty list.
                /// </summary>
                public Hashtable readDependencyTable()
                {
                    Hashtable hDepTable=new Hashtable();
                    try
                    {
                        //-------------Check the file--------------
                        string depFile=outPutDirectory+@"\DepTableTabDelimited.txt";
                        StreamReader sr = new StreamReader(depFile);//dependency table file
            
                        string strLine;
                        //--forever loop--
                        while (((strLine = sr.ReadLine()) != null))
                        {
                            if(strLine.Length<1) //empty line
                                continue;
                            string[] arrLine=strLine.Split('\t');//tab-delimited
                            try
                            {
                                string key=arrLine[0];
                                //copy the task from index 1 to length-1
                                //the last entry is empty
                                ArrayList arrList=new ArrayList();
                                for(int i=1;i<arrLine.Length-1;i++)
                                    arrList.Add(arrLine[i]);
                                hDepTable.Add(key,arrList);
                            }
                            catch(Exception e)
                            {
                                System.Windows.Forms.MessageBox.Show(e.Message,"Exception in getProcessedFileList");
                            }
                        }//--end forever loop--
                        sr.Close();
                    }
                    catch(Exception e)
                    {
                        System.Windows.Forms.MessageBox.Show(e.Message,"Exception in getProcessedFileList");
                    }
                    return hDepTable;
                }//--end method readDependencyTable--
        
                /// <summary>
                /// Same layout as printDepPlotBeforeExpandingSC. The indices here come from the
                /// list with component members expanded, and the edges come from the dependency
                /// table.
                /// </summary>
                public void printDepPlotAfterExpandingSC()
                {
                    StreamWriter outFile=null;
                    try
                    {
              
                        outFile=new StreamWriter(outPutDirectory+@"\DepPlotAfterExpandingSC.ini");//output file
                        ArrayList topSortedFiles=readTopSortedFilesAfterSCDetection();
                        int number=topSortedFiles.Count;//11-item, top sorted has 11 files
                        //topo sorted contains a unique index for each file
                        Hashtable htNext=new Hashtable();//contains the File and its next number
                        // This list comes from TopSortedFilesAfterSC.txt, so
                        // printTopSortedFilesAfterSCDetection must have run earlier.
                        foreach(string strFile in topSortedFiles)
                            htNext.Add(strFile,number--);//start from 11 and decrease
                        Hashtable htDepTable=readDependencyTable();
                        foreach(DictionaryEntry entry in htDepTable)
                        {
                            string fileName=(string)entry.Key;
                            int fileIndex=(int)htNext[fileName];//current number of the file, from htNext
                            ArrayList arrList=(ArrayList)entry.Value;//files its dependent on
                            bool isFileWritten=false;
                            foreach(string aFile in arrList)
                            {
                                // Every dependency target must be in the expanded topo list, or
                                // the unboxing throws.
                                int aFileNext=(int)htNext[aFile];//numbEr of its child
                                outFile.Write(fileIndex+"\t"+aFileNext+"\t");
                                outFile.WriteLine(fileName+"\t"+aFile);
                                isFileWritten=true;
                            }
                            if(isFileWritten==false)
                            {
                                outFile.Write(fileIndex+"\t0\t");
                                outFile.WriteLine(fileName+"\t");
                            }  
                
                        }
                        outFile.Flush();
                        outFile.Close();
                    }
                    catch(Exception ex)
                    {
                        // The rows written so far are kept and the file is released.
                        if(outFile!=null) outFile.Close();
                        System.Windows.Forms.MessageBox.Show(ex.ToString(), "printDepPlotAfterExpandingSC");
                    }
                }//--end method printDepPlotAfterExpandingSC--
            }//--end class MetricComposer--
        
        }// end namespace
