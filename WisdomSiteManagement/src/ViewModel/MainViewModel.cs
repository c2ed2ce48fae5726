/*
 * Downloads the site data sets from the REST server and stores each one in LocationDataBase, where
 * the other view models read them. LoadData runs five private loaders one after another:
 * inspection, violation, glimpse work, regulation and patrol point. It awaits each loader before
 * starting the next. Every loader follows the same steps: it builds a GET request to
 * Consts.SiteServerPath plus a resource name, awaits RestClientManager.Instance, and assigns the
 * reply's data field to the matching store.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using WisdomSiteManagement.Common;
using WisdomSiteManagement.Model;
using WisdomSiteManagement.ServiceForPAD;
using SphinxNetwork;
using SphinxNetwork.Model;

namespace WisdomSiteManagement.ViewModel
{
    public class MainViewModel
    {
        #region Properties

        private ServiceForPAD.ServiceForPAD service = new ServiceForPAD.ServiceForPAD();

        /// <summary>
        /// Arrives at the end of the thread
        /// </summary>
        public Action FinishedLoad;

        #endregion

        #region Init

        /// <summary>
        /// Initialization Data
        /// </summary>
        public void InitData()
        {
        }
        #endregion
        #region Data processing

        /// <summary>
        /// Download information
        /// </summary>
        public async Task LoadData()
        {
                // Each loader has its own try block, so a failed request leaves only that one
                // store unchanged and the remaining loaders still run. The exception is caught and
                // discarded, and LoadData itself completes normally.
                try
                {
                    // The loaders are awaited in sequence, so the requests never overlap and the
                    // total time is the sum of the five round trips.
                    await this.LoadInspection();
                }
                catch (Exception exception)
                {

                }
                try
                {
                    await this.LoadViolation();
                }
                catch (Exception exception)
                {

                }
                try
                {
                    await this.LoadGlimpseWork();
                }
                catch (Exception exception)
                {

                }
                try
                {
                    await this.LoadRegulation();
                }
                catch (Exception exception)
                {

                }
                try
                {
                    await this.LoadPatrolPoint();
                }
                catch (Exception exception)
                {

                }
        }

        /// <summary>
        /// Loading violation information
        /// </summary>
        private async Task LoadViolation()
        {
            // The shared client instance is used, and the reply is read as a Response wrapper
            // whose data field holds the list.
            IRest instance = RestClientManager.Instance;
            RestRequestContent restRequestContent = new RestRequestContent();
            restRequestContent.Type = RestRequestType.Get;
            restRequestContent.Url = Consts.SiteServerPath + "Violation";
            // If the request returns null, reading response.data throws a NullReferenceException,
            // which the catch in LoadData absorbs.
            Response<List<ViolationDTO>> response = await instance.Request<Response<List<ViolationDTO>>>(restRequestContent);
            // The stored list is replaced as a whole; a reply without data stores null, which the
            // ViolationDs getter turns into a new empty list.
            LocationDataBase.ViolationDs = response.data;
        }

        /// <summary>
        /// Loading glimpse works information
        /// </summary>
        private async Task LoadGlimpseWork()
        {
            IRest instance = RestClientManager.Instance;
            RestRequestContent restRequestContent = new RestRequestContent();
            restRequestContent.Type = RestRequestType.Get;
            restRequestContent.Url = Consts.SiteServerPath + "GlimpseWork";
            Response<List<GlimpseWorksDTO>> response = await instance.Request<Response<List<GlimpseWorksDTO>>>(restRequestContent);
            // Replaces the list that GlimpseListViewModel.GetGlimpseWorks reads; view models
            // filled before this assignment keep the items they already copied.
            LocationDataBase.GlimpseWorksDs = response.data;
        }

        /// <summary>
        /// Loading regulations information
        /// </summary>
        private async Task LoadRegulation()
        {
            IRest instance = RestClientManager.Instance;
            RestRequestContent restRequestContent = new RestRequestContent();
            restRequestContent.Type = RestRequestType.Get;
            restRequestContent.Url = Consts.SiteServerPath + "Regulation";
            Response<List<RegulationsDTO>> response = await instance.Request<Response<List<RegulationsDTO>>>(restRequestContent);
            // Only this assignment touches the regulations store, and it runs after the glimpse
            // load has finished.
            LocationDataBase.RegulationsDs = response.data;
      
        }

        /// <summary>
        /// Load patrol point of information
        /// </summary>
        private async Task LoadPatrolPoint()
        {
            IRest instance = RestClientManager.Instance;
            RestRequestContent restRequestContent = new RestRequestContent();
            restRequestContent.Type = RestRequestType.Get;
            restRequestContent.Url = Consts.SiteServerPath + "PatrolPoint";
            Response<List<PatrolPointDTO>> response = await instance.Request<Response<List<PatrolPointDTO>>>(restRequestContent);
            // This is the last step of LoadData; when it returns, every loader has been attempted
            // once.
            LocationDataBase.PatrolPointDs = response.data;
        }

        /// <summary>
        /// Loading of inspection information
        /// </summary>
        private async Task LoadInspection()
        {
            IRest instance = RestClientManager.Instance;
            RestRequestContent restRequestContent = new RestRequestContent();
            restRequestContent.Type = RestRequestType.Get;
            restRequestContent.Url = Consts.SiteServerPath + "Inspection";
            // This loader runs first in LoadData, so the inspection list is the earliest store to
            // be refreshed.
            Response<List<InspectionDTO>> response = await instance.Request<Response<List<InspectionDTO>>>(restRequestContent);
            // InspectionViewModel filters this list directly; a null data field here leaves it
            // empty, because the InspectionDs getter replaces null with a new list.
            LocationDataBase.InspectionDs = response.data;
        }
    }
    #endregion
}
