using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace FSUtilities.Objects
{
    /// <summary>
    /// Scans with a pool of worker threads, each with its own queue, fed round-robin. A folder's
    /// worker enumerates its children and dispatches them in turn.
    /// </summary>
    public class FSScanner
    {
        private int WorkersCount;
        public Statistics LastRunning = new Statistics();
        /// <summary>
        /// Keys and values are upper-cased full paths. Initial paths already present are not
        /// scanned again.
        /// </summary>
        public ConcurrentDictionary<string, string> LoadedElements = new ConcurrentDictionary<string, string>();
        public ConcurrentBag<FSFileEntry> Files = new ConcurrentBag<FSFileEntry>();
        public ConcurrentBag<FSFolderEntry> Folders = new ConcurrentBag<FSFolderEntry>();
        public ConcurrentBag<ExceptionWrapper> Exceptions = new ConcurrentBag<ExceptionWrapper>();

        /// <summary>
        /// Clear stores the current totals before a run. At the end each QTY becomes what the run
        /// added: 100 files before and 130 after gives 30.
        /// </summary>
        public class Statistics
        {
            public long FilesQTY                        = 0;
            public long FoldersQTY                      = 0;
            public long ExceptionsQTY                   = 0;
            public long SessionsCount                   = 0;
            public bool AppendMode                      = false;
            public volatile bool Aborted                = false;
            /// <summary>
            /// TimeSpan.MinValue until a run has finished.
            /// </summary>
            public TimeSpan RunningTime                 = TimeSpan.MinValue;
            internal void Clear(FSScanner parent)
            {
                RunningTime = TimeSpan.MinValue;
                FilesQTY = parent.Files.Count;
                FoldersQTY = parent.Folders.Count;
                ExceptionsQTY = parent.Exceptions.Count;
            }
        }
        public class Worker
        {
            public long InactivitySteps = 0;
            public FSScanner ParentScanner;
            public ConcurrentQueue<object> myWorkingQueue = new ConcurrentQueue<object>();
            public Thread ThreadWorker;
            /// <summary>
            /// Shared by all scanners, so thread names stay distinct across runs.
            /// </summary>
            private static int ThreadID = 0;

            public Worker(FSScanner ParentScanner)
            {
                this.ParentScanner = ParentScanner;
            }
            public void Start()
            {
                ThreadWorker = new Thread(new ThreadStart(ThreadWorkerBody));
                ThreadWorker.Name = string.Format("Worker::ThreadWorker::{0}", ThreadID++);
                ThreadWorker.IsBackground = true;
                ThreadWorker.Start();
            }
            public void ThreadWorkerBody()
            {
                // A worker stops only after at least 50 empty 1 ms polls and when no element is
                // pending anywhere. A folder still queued at another worker can yet dispatch work
                // here.
                while (InactivitySteps < 50 || ParentScanner.PendingElements > 0)
                {
                    while (myWorkingQueue.Count > 0)
                    {
                        InactivitySteps = 0;
                        object i = null;

                        while(myWorkingQueue.TryDequeue(out i))
                        {
                            // dispatching object
                            switch (i.GetType().Name)
                            {
                                #region file dispatching
                                // Matches on the exact type name, so a subclass would fall to the
                                // default branch.
                                case "FSFileEntry":
                                    #region Handling FSFileEntry
                                    FSFileEntry fe = i as FSFileEntry;
                                    string FileFullPath = string.Empty;
                                    try
                                    {
                                        FileFullPath = fe.FullPath;
                                        ParentScanner.Files.Add(fe);
                                        // The update keeps the existing value, so a path already
                                        // loaded is left as it was.
                                        ParentScanner.LoadedElements.AddOrUpdate(FileFullPath.ToUpper(), FileFullPath.ToUpper(), (key, oldValue) => oldValue);
                                    }
                                    catch (Exception x)
                                    {
                                        ParentScanner.Exceptions.Add(new ExceptionWrapper(x, fe));
                                        fe.Message = x.Message;
                                    }
                                    #endregion
                                    break;
                                #endregion
                                #region folder dispatching
                                case "FSFolderEntry":
                                    #region Handling FSFolderEntry
                                    FSFolderEntry fo = i as FSFolderEntry;
                                    string FolderFullPath = string.Empty;
                                    try
                                    {
                                        FolderFullPath = fo.FullPath;
                                        ParentScanner.Folders.Add(fo);
                                        ParentScanner.LoadedElements.AddOrUpdate(FolderFullPath.ToUpper(), FolderFullPath.ToUpper(), (key, oldValue) => oldValue);
                                    }
                                    catch (Exception x)
                                    {
                                        ParentScanner.Exceptions.Add(new ExceptionWrapper(x, fo));
                                        fo.Message = x.Message;
                                    }

                                    // Children are enumerated lazily. If enumeration throws
                                    // partway, the children dispatched so far stay queued.
                                    try
                                    {
                                        foreach (var lNode in fo.directoryInfo.EnumerateFileSystemInfos())
                                        {
                                            FSBaseEntry node = FSBaseEntry.Resolve(lNode, fo);
                                            ParentScanner.DispatchWork(node);
                                            // Reports the failure ResolveFullPath recorded while
                                            // the child was constructed.
                                            if(node.InternalEx!=null)
                                                ParentScanner.Exceptions.Add(new ExceptionWrapper(node.InternalEx, node));
                                        }
                                    }
                                    catch (Exception x)
                                    {
                                        ParentScanner.Exceptions.Add(new ExceptionWrapper(x, fo));
                                        fo.Message = (fo.Message + " " + x.Message).Trim();
                                    }
                                    #endregion
                                    break;
                                #endregion
                                #region raw object dispatching
                                // Raw path strings from StartScan become top-level entries and are
                                // dispatched again. A path that is neither a folder nor a file is
                                // dropped.
                                default:
                                    #region Handling raw object
                                    string IsAPath  = Convert.ToString(i);
                                    if (string.IsNullOrEmpty(IsAPath))
                                        break;
                                    if (Directory.Exists(IsAPath))
                                        ParentScanner.DispatchWork(new FSFolderEntry(new DirectoryInfo(IsAPath), null));
                                    else
                                        if(File.Exists(IsAPath))
                                        ParentScanner.DispatchWork(new FSFileEntry(new FileInfo(IsAPath), null));
                                    #endregion
                                    break;
                                    #endregion
                            }
                            // Decremented only after the children were dispatched and counted, so
                            // the counter cannot reach zero while work remains.
                            Interlocked.Decrement(ref ParentScanner.PendingElements);
                        }
                    }
                    // wait
                    Thread.Sleep(1);
                    InactivitySteps++;
                }
                // terminates
            }
        }

        public List<Worker> Workers = new List<Worker>();

        public FSScanner()
        {
            // Two workers per logical processor, e.g. 16 on an 8-core machine.
            WorkersCount = (Environment.ProcessorCount * 2);
        }

        public event EventHandler ScanFinished;
        public void OnScanFinished() { ScanFinished?.Invoke(this, EventArgs.Empty); }

        /// <summary>
        /// Null is ignored. After an abort the element is not queued; the next worker's queue is
        /// drained instead and its count taken off PendingElements. The index still advances, so
        /// later calls empty the queues one by one.
        /// </summary>
        public void DispatchWork(object FileSystemsElement)
        {
            if (FileSystemsElement == null)
                return;

            lock (Workers)
            {
                if (!LastRunning.Aborted)
                {
                    Interlocked.Increment(ref PendingElements);
                    Workers[iThreadIndexToUseForThisElement++].myWorkingQueue.Enqueue(FileSystemsElement);
                }
                else
                    Interlocked.Add(ref PendingElements, -Workers[iThreadIndexToUseForThisElement++].myWorkingQueue.Clear());
                
                // Wraps the round-robin index back to the first worker.
                iThreadIndexToUseForThisElement = iThreadIndexToUseForThisElement % WorkersCount;
            }
        }
        private int iThreadIndexToUseForThisElement = 0;
        // elements dispatched and not yet handled: no worker stops while one is left
        private int PendingElements = 0;
        /// <summary>
        /// Only sets the flag. Workers finish the elements they have already dequeued.
        /// </summary>
        public void AbortScan() { LastRunning.Aborted = true; }
        /// <summary>
        /// Returns at once; the scan runs on a thread pool thread, and ScanFinished is raised from
        /// that thread.
        /// </summary>
        public void StartScan(string[] InitialFullPaths, bool AppendMode = false)
        {
            DateTime dtStart = DateTime.Now; 

            // dispatcher
            ThreadPool.QueueUserWorkItem((a) =>
            {
                // Append mode drops files no longer on disk, along with their keys. Folders are
                // not rechecked.
                if (AppendMode)
                {
                    ConcurrentBag<FSFileEntry> NewFilesList = new ConcurrentBag<FSFileEntry>();
                    foreach (var f in Files)
                        if (File.Exists(f.FullPath))
                            NewFilesList.Add(f);
                        else
                            LoadedElements.TryRemove(f.FullPath.ToUpper(), out _);
                    Interlocked.Exchange(ref Files, NewFilesList);
                }

                // Aborted is reset before any dispatch, or DispatchWork would discard the initial
                // paths.
                LastRunning.SessionsCount++;
                LastRunning.AppendMode = AppendMode;
                LastRunning.Aborted = false;

                // worker pool making
                for (int x = 0; x < WorkersCount; x++)
                    Workers.Add(new Worker(this));

                // A fresh run empties all collections before LastRunning.Clear takes its baseline,
                // so that baseline is zero. Workers exist before distribution because DispatchWork
                // indexes them, and they start afterwards.
                if (!AppendMode)
                {
                    LoadedElements.Clear();
                    Folders.Clear();
                    Files.Clear();
                    Exceptions.Clear();
                }
                LastRunning.Clear(this);
                // distribution
                foreach (var path in InitialFullPaths)
                    if (!LoadedElements.ContainsKey(path.ToUpper()))
                        DispatchWork(path);

                // activation
                for (int x = 0; x < WorkersCount; x++)
                    Workers[x].Start();

                // waiting
                for (int x = 0; x < WorkersCount; x++)
                    Workers[x].ThreadWorker.Join();

                // Measured from the StartScan call, so it includes the time spent waiting for the
                // thread pool.
                LastRunning.RunningTime = (DateTime.Now.Subtract(dtStart));
                LastRunning.FilesQTY = this.Files.Count - LastRunning.FilesQTY;
                LastRunning.FoldersQTY = this.Folders.Count - LastRunning.FoldersQTY;
                LastRunning.ExceptionsQTY = this.Exceptions.Count - LastRunning.ExceptionsQTY;
                OnScanFinished();
                // Cleared after ScanFinished, so handlers still see the workers. The next
                // StartScan builds a new pool.
                Workers.Clear();
            });
        }
    }
}
