/*
 * Counts click events in one JSON file per day and later uploads those files. SaveEvent resolves
 * the folder through GetFiles, reads or initializes the day's yyyy-MM-dd.json file, increments the
 * named event and writes the file back. UploadEvents posts every file in the folder to
 * EventHistory/Save and deletes each file the API reports as successful, so failed uploads stay on
 * disk for a later run. The folder path and branch id are static fields that these calls
 * overwrite, so GetFiles must run before _path is read.
 */
using DropOff_EDI_Connect.Const;
using DropOff_EDI_Connect.Extension;
using DropOff_EDI_Connect.Log;
using DropOff_EDI_Connect.Models;
using DropOff_EDI_Connect.Models.EventHistory;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;

namespace DropOff_EDI_Connect.Services.EventHistory
{
    public static class EventHistoryService
    {
        private static readonly ILogService _logger = new FileLogService(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Set by GetFiles; it holds "./" when EventClickNames.Path is empty.
        /// </summary>
        private static string _path = string.Empty;
        /// <summary>
        /// Re-read from the config on every ReadFile and UploadEvents call, and used when a new
        /// day's data is initialized.
        /// </summary>
        private static string branchId = string.Empty;
        private static string GetCurrentMethod(MethodBase method)
        {
            return "[EventHistoryService." + method.Name + "]: ";
        }
        /// <summary>
        /// Creates the folder when it is missing and returns its file paths as Directory.GetFiles
        /// builds them, that is, the folder path joined with each name. Any error gives an empty
        /// list.
        /// </summary>
        private static List<string> GetFiles()
        {
            var methodName = GetCurrentMethod(MethodBase.GetCurrentMethod());
            try
            {
                _path = EventClickNames.Path;
                if (string.IsNullOrEmpty(_path))
                {
                    _path = "./";
                }
                if (!Directory.Exists(_path))
                {
                    Directory.CreateDirectory(_path);
                }
                return Directory.GetFiles(_path).ToList();
            }
            catch (Exception ex)
            {
                _logger.Error(methodName + ex.Message);
                return new List<string>();
            }
        }
        private static EventHistoriesModel ReadFile(string filename, string date)
        {
            var methodName = GetCurrentMethod(MethodBase.GetCurrentMethod());
            try
            {
                using (clsConfigHelper handleFile = new clsConfigHelper())
                {
                    branchId = handleFile.ReadBranchID();
                }

                var files = GetFiles();
                // The match is an exact string compare against the GetFiles entries, so the name
                // must be built from the same _path. A missing file starts a fresh model for the
                // branch and date with the configured event list.
                if (files == null || !files.Any(f => f == filename))
                {
                    var initData = new EventHistoriesModel();
                    initData.InitData(
                        branchId: branchId,
                        date: date,
                        events: EventClickNames.Events 
                    );
                    return initData;
                }
                var fileJsonContent = File.ReadAllText(filename);
                // Any read or parse error is logged and makes this method return null.
                return JsonConvert.DeserializeObject<EventHistoriesModel>(fileJsonContent);
            }
            catch (Exception ex)
            {
                _logger.Error(methodName + ex.Message);
                return null;
            }
        }
        private static bool WriteFile(string filename, EventHistoriesModel data)
        {
            var methodName = GetCurrentMethod(MethodBase.GetCurrentMethod());
            try
            {
                var editedJson = JsonConvert.SerializeObject(data);
                File.WriteAllText(filename, editedJson);
                return true;
            }
            catch (Exception ex)
            {
                _logger.Error(methodName + ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Every entry whose name matches exactly is incremented, for example a Count of 3 becomes
        /// 4. An unknown name leaves the data unchanged, and the data is still written back.
        /// </summary>
        private static EventHistoriesModel IncreaseCount(EventHistoriesModel data, string eventName)
        {
            data.EventClickList.ForEach(e => {
                if (e.EventName == eventName)
                {
                    e.Count++;
                }
            });
            return data;
        }
        /// <summary>
        /// Returns false for an empty name or on any failure. A null from ReadFile makes
        /// IncreaseCount throw, which the catch turns into false without writing the file.
        /// </summary>
        public static bool SaveEvent(string eventName)
        {
            string methodName = GetCurrentMethod(MethodBase.GetCurrentMethod());
            try
            {
                //CHECK PRE REQUIREMENT
                if (string.IsNullOrEmpty(eventName)) return false;

                //GET FILE NAME AND PATH
                GetFiles(); //sets _path before the file name is built from it
                // The local date in yyyy-MM-dd form names the file, so each day gets its own file.
                var currentDate = DateTime.Now.ToString("yyyy-MM-dd"); //filename
                string filename = $"{currentDate}.json";

                //READ FILE
                var fileContent = ReadFile(Path.Combine(_path, filename), currentDate); //filepath

                //IMUTATE FILE
                fileContent = IncreaseCount(fileContent, eventName);

                //WRITE FILE
                return WriteFile(Path.Combine(_path, filename), fileContent);
            }
            catch (Exception ex)
            {
                _logger.Error(methodName + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns true once the loop ends, even when some uploads failed. An exception in any
        /// iteration stops the loop and leaves the remaining files for a later run.
        /// </summary>
        public static bool UploadEvents()
        {
            string methodName = GetCurrentMethod(MethodBase.GetCurrentMethod());
            try
            {
                using (clsConfigHelper handleFile = new clsConfigHelper())
                {
                    branchId = handleFile.ReadBranchID();
                }
                //GET FILE NAME AND PATH
                var files = GetFiles();

                //LOOP FILE TO UPLOAD
                if (files != null && files.Any()) {
                    // Each entry is a path from GetFiles, so ReadFile finds the file and sends its
                    // stored content. The empty date would only be used if the file had
                    // disappeared in between.
                    foreach (var filename in files)
                    {
                        //READ FILE
                        var fileContent = ReadFile(filename, string.Empty);

                        //CALL API UPLOAD EVENT
                        var apiRequest = new ApiRequestModel
                        {
                            method = HttpMethod.Post,
                            endpoint = "EventHistory/Save",
                            baseUrl = MasterData.sApiDropOffDetail.urlApi,
                            data = fileContent,
                            contentType = "application/json"
                        };
                        var apiResult = apiRequest.Send<EventHistoryApiResponse>(true);
                        if (apiResult != null && apiResult.IsSuccess)
                        {
                            // A file is deleted only after the API reports success, so an
                            // unsuccessful upload keeps its counts on disk.
                            if (File.Exists(filename)) File.Delete(filename);
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                _logger.Error(methodName + ex.Message);
                return false;
            }
        }
    }
}
