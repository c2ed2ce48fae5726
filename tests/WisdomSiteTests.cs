/*
 * Tests the site-management view models against data sets served over HTTP from the siteserver
 * folder in the test output. A static LoopbackServer answers each path with the matching file, or
 * 404 when the file is absent or its name is in Missing. Starting that server rewrites
 * SiteServerPath in Resource/DataBase.json, so the program fetches from it. The sync tests run
 * MainViewModel.LoadData and compare the static LocationDataBase lists with the same files read
 * directly through Records. The other tests fill LocationDataBase from those files and check a
 * single view model's filtering, lookups, change notifications or photo paths.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using WisdomSiteManagement.Common;
using WisdomSiteManagement.Model;
using WisdomSiteManagement.ViewModel;
using Xunit;

// LocationDataBase is static: no two tests may run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BackEnd.Tests
{
    public class WisdomSiteTests
    {
        /// <summary>
        /// The folder copied beside the test assembly; it holds wisdomsite/Inspection and the other
        /// data files.
        /// </summary>
        private static readonly string SiteServerFolder = Path.Combine(AppContext.BaseDirectory, "siteserver");

        // Names of the data sets that the server answers with 404.
        private static readonly HashSet<string> Missing = new HashSet<string>();

        // Serves the files of stubs/siteserver; DataBase.json in the output points SiteServerPath at
        // it, before Consts reads and caches that setting.
        private static readonly LoopbackServer SiteServer = StartSiteServer();

        /// <summary>
        /// The reply is built per request, so adding a name to Missing takes effect at once without
        /// restarting the server.
        /// </summary>
        private static LoopbackServer StartSiteServer()
        {
            var server = new LoopbackServer((request, body) =>
            {
                // The leading '/' is trimmed because Path.Combine would otherwise treat the path
                // as rooted. For example, "/wisdomsite/Inspection" maps to
                // siteserver/wisdomsite/Inspection.
                string file = Path.Combine(SiteServerFolder, request.Url.AbsolutePath.Trim('/'));
                // Only the file name is matched, so adding "Violation" blocks that data set
                // wherever it sits.
                return Missing.Contains(Path.GetFileName(file)) || !File.Exists(file)
                    ? (404, "not found")
                    : (200, File.ReadAllText(file));
            });
            string dataBase = Path.Combine(AppContext.BaseDirectory, "Resource", "DataBase.json");
            var settings = JObject.Parse(File.ReadAllText(dataBase));
            // Url ends with "/", so this yields the root followed by "wisdomsite/".
            settings["SiteServerPath"] = server.Url + "wisdomsite/";
            // Overwrites the copy in the output folder, leaving the source copy unchanged.
            File.WriteAllText(dataBase, settings.ToString());
            return server;
        }

        /// <summary>
        /// Reads the same file the server sends and unwraps its data list. This gives expected
        /// values that do not pass through the code under test.
        /// </summary>
        private static List<T> Records<T>(string name)
        {
            string json = File.ReadAllText(Path.Combine(SiteServerFolder, "wisdomsite", name));
            return JsonConvert.DeserializeObject<Response<List<T>>>(json).data;
        }

        /// <summary>
        /// Fresh empty lists, so data left by an earlier test cannot satisfy the assertions.
        /// </summary>
        private static void ClearDataBase()
        {
            LocationDataBase.InspectionDs = new List<InspectionDTO>();
            LocationDataBase.ViolationDs = new List<ViolationDTO>();
            LocationDataBase.GlimpseWorksDs = new List<GlimpseWorksDTO>();
            LocationDataBase.RegulationsDs = new List<RegulationsDTO>();
            LocationDataBase.PatrolPointDs = new List<PatrolPointDTO>();
        }

        [Fact]
        public async Task DataSync_LoadsAllFiveDataSetsFromSiteServer()
        {
            // Reading SiteServer makes sure the static initializer has started the server and
            // rewritten DataBase.json before LoadData runs.
            Assert.NotNull(SiteServer);
            Missing.Clear();
            ClearDataBase();

            await new MainViewModel().LoadData();

            // Concatenating a few fields per record compares both the content and the order of the
            // two lists.
            Assert.Equal(Records<InspectionDTO>("Inspection").Select(i => i.InspectionID + i.InspectionPoint + i.State),
                LocationDataBase.InspectionDs.Select(i => i.InspectionID + i.InspectionPoint + i.State));
            Assert.Equal(Records<ViolationDTO>("Violation").Select(v => v.InspectionID + v.RegulationsID),
                LocationDataBase.ViolationDs.Select(v => v.InspectionID + v.RegulationsID));
            Assert.Equal(Records<GlimpseWorksDTO>("GlimpseWork").Select(g => g.Name),
                LocationDataBase.GlimpseWorksDs.Select(g => g.Name));
            Assert.Equal(Records<RegulationsDTO>("Regulation").Select(r => r.RegulationsName),
                LocationDataBase.RegulationsDs.Select(r => r.RegulationsName));
            Assert.Equal(Records<PatrolPointDTO>("PatrolPoint").Select(p => p.Name),
                LocationDataBase.PatrolPointDs.Select(p => p.Name));
        }

        [Fact]
        public async Task DataSync_OneFailingDataSet_KeepsItsListAndLoadsTheOthers()
        {
            Assert.NotNull(SiteServer);
            Missing.Clear();
            // The server now answers 404 for the Violation data set only.
            Missing.Add("Violation");
            ClearDataBase();
            // Keeps the exact list object so the test can check it survives the failed load.
            var before = LocationDataBase.ViolationDs;

            await new MainViewModel().LoadData();
            // Reset before the assertions, so a failing assertion leaves no data set blocked for
            // later tests.
            Missing.Clear();

            // Same, not Equal: the failed set's list must stay the very object it was, not be
            // swapped even for an empty one.
            Assert.Same(before, LocationDataBase.ViolationDs);
            Assert.Equal(Records<InspectionDTO>("Inspection").Count, LocationDataBase.InspectionDs.Count);
            Assert.Equal(Records<GlimpseWorksDTO>("GlimpseWork").Count, LocationDataBase.GlimpseWorksDs.Count);
            Assert.Equal(Records<RegulationsDTO>("Regulation").Count, LocationDataBase.RegulationsDs.Count);
            Assert.Equal(Records<PatrolPointDTO>("PatrolPoint").Count, LocationDataBase.PatrolPointDs.Count);
        }

        [Fact]
        public void InspectionLists_KeepOnlyTheTypeOrSection()
        {
            LocationDataBase.InspectionDs = Records<InspectionDTO>("Inspection");
            var vm = new InspectionViewModel();

            vm.GetInspectionByType("安全检查");
            // The expected IDs follow the Inspection file, in its order.
            Assert.Equal(new[] { "I002", "I004", "I006" }, vm.InspectionList.Select(i => i.InspectionID));

            vm.GetInspectionByProject("土建施工");
            // I001 appears here although the type filter dropped it. So each call filters the full
            // data set, not the previous result.
            Assert.Equal(new[] { "I001", "I002" }, vm.InspectionList.Select(i => i.InspectionID));
        }

        [Fact]
        public void Search_FiltersByDatesPointStateAndPageScope()
        {
            LocationDataBase.InspectionDs = Records<InspectionDTO>("Inspection");
            var vm = new InspectionViewModel();
            // Runs one filter on the view model and snapshots the resulting IDs in order.
            Func<InspectionFilter, IEnumerable<string>> search = filter =>
            {
                vm.GetInspectionByFilter(filter);
                return vm.InspectionList.Select(i => i.InspectionID).ToList();
            };

            // Both dates inclusive: the end date carries " 23:59:59", as CtrlSearch builds it.
            Assert.Equal(new[] { "I002", "I003", "I004" },
                search(new InspectionFilter { StartTime = "2026-08-04", EndTime = "2026-08-06 23:59:59", Point = "", State = -1 }));
            // An empty StartTime leaves no lower bound, so only Point and State narrow the set.
            Assert.Equal(new[] { "I002" },
                search(new InspectionFilter { StartTime = "", EndTime = "2026-12-31 23:59:59", Point = "主控楼", State = 1 }));
            // The page's type or section, as InspectionListView sets them.
            Assert.Equal(new[] { "I001", "I003", "I005" },
                search(new InspectionFilter { StartTime = "", EndTime = "2026-12-31 23:59:59", Point = "", State = -1, Type = "质量检查" }));
            Assert.Equal(new[] { "I003" },
                search(new InspectionFilter { StartTime = "", EndTime = "2026-12-31 23:59:59", Point = "", State = 2, ParentProject = "电气一次设备安装" }));

            LocationDataBase.PatrolPointDs = Records<PatrolPointDTO>("PatrolPoint");
            var searchVM = new SearchViewModel();
            var changed = new List<string>();
            ((INotifyPropertyChanged)searchVM).PropertyChanged += (sender, e) => changed.Add(e.PropertyName);
            // Points must mirror PatrolPointDs in order and raise exactly one "Points"
            // notification.
            searchVM.GetPoints();
            Assert.Equal(LocationDataBase.PatrolPointDs.Select(p => p.Name), searchVM.Points.Select(p => p.Name));
            Assert.Equal(new[] { "Points" }, changed);
        }

        [Fact]
        public void ViolationDetails_FindInspectionViolationAndRegulation()
        {
            LocationDataBase.InspectionDs = Records<InspectionDTO>("Inspection");
            LocationDataBase.ViolationDs = Records<ViolationDTO>("Violation");
            LocationDataBase.RegulationsDs = Records<RegulationsDTO>("Regulation");
            var vm = new ViolationDetailsViewModel();
            var changed = new List<string>();
            ((INotifyPropertyChanged)vm).PropertyChanged += (sender, e) => changed.Add(e.PropertyName);

            // I004 leads to its violation through InspectionID, and from there to the regulation
            // through RegulationsID.
            vm.GetViolationDetails("I004");

            // The three notifications must arrive in this order, once each.
            Assert.Equal(new[] { "InspectionDTO", "ViolationDTO", "RegulationsDTO" }, changed);

            Assert.Equal("GIS吊装", vm.InspectionDTO.Project);
            Assert.Equal("吊装作业区域未设警戒", vm.ViolationDTO.IllegalFacts);
            Assert.Equal("R02", vm.RegulationsDTO.RegulationsID);
        }

        [Fact]
        public void Photos_PathIsUnderGlimpseWorksPicture()
        {
            LocationDataBase.GlimpseWorksDs = Records<GlimpseWorksDTO>("GlimpseWork");
            var vm = new GlimpseListViewModel();

            vm.GetGlimpseWorks();

            var first = vm.Glimpses.First();
            // The GlimpseWork file yields three entries, the first being the one named here.
            Assert.Equal(3, vm.Glimpses.Count);
            Assert.Equal("主控楼封顶", first.Name);
            // Compared as a literal string, so the backslashes and the file name from the data
            // must appear exactly as the view model joins them.
            Assert.Equal(AppDomain.CurrentDomain.BaseDirectory + "Resource\\GlimpseWorksPicture\\glimpse01.jpg", first.ImageLocationPath);
        }
    }
}
