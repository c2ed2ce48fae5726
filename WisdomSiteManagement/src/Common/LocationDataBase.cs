/*
 * Keeps the application's working data in static lists: inspection records, glimpse works,
 * violations, patrol points and regulations. Every caller in the process shares the same list
 * instances. Each getter creates an empty list the first time it is read, so reads never return
 * null. A setter swaps in a whole new list, and callers that kept the old reference do not see the
 * new one. Assigning null only clears the list until the next read, which then creates a fresh
 * empty list.
 */
using System.Collections.Generic;
using WisdomSiteManagement.Model;

namespace WisdomSiteManagement.Common
{
    public class LocationDataBase
    {
        /// <summary>
        /// Backing field for InspectionDs; it stays null until the first get or set.
        /// </summary>
        static List<InspectionDTO> inspectionDs;
        /// <summary>
        /// 巡查记录
        /// </summary>
        public static List<InspectionDTO> InspectionDs
        {
            get
            {
                if (inspectionDs == null)
                {
                    inspectionDs = new List<InspectionDTO>();
                }
                return inspectionDs;
            }
            set
            {
                // This replaces the shared reference rather than copying items in, so the caller's
                // list becomes the one everyone reads.
                inspectionDs = value;
            }
        }

        /// <summary>
        /// Backing list for GlimpseWorksDs, created on first read by the getter below.
        /// </summary>
        static List<GlimpseWorksDTO> glimpseWorksDs;
        /// <summary>
        /// 工程点滴数据库
        /// </summary>
        public static List<GlimpseWorksDTO> GlimpseWorksDs
        {
            get
            {
                if (glimpseWorksDs == null)
                {
                    glimpseWorksDs = new List<GlimpseWorksDTO>();
                }
                return glimpseWorksDs;
            }
            set
            {
                glimpseWorksDs = value;
            }
        }

        /// <summary>
        /// Backing list for ViolationDs; it follows the same create-on-first-read rule.
        /// </summary>
        static List<ViolationDTO> violationDs;
        /// <summary>
        /// 违规处理数据库
        /// </summary>
        public static List<ViolationDTO> ViolationDs {
            get
            {
                if (violationDs == null)
                {
                    violationDs = new List<ViolationDTO>();
                }
                return violationDs;
            }
            set
            {
                violationDs = value;
            }
        }

        /// <summary>
        /// Backing list for PatrolPointDs; it follows the same create-on-first-read rule.
        /// </summary>
        static List<PatrolPointDTO> patrolPointDs;
        /// <summary>
        /// 巡查点数据库
        /// </summary>
        public static List<PatrolPointDTO> PatrolPointDs
        {
            get
            {
                if (patrolPointDs == null)
                {
                    patrolPointDs = new List<PatrolPointDTO>();
                }
                return patrolPointDs;
            }
            set
            {
                patrolPointDs = value;
            }
        }

        /// <summary>
        /// Backing list for RegulationsDs; it follows the same create-on-first-read rule.
        /// </summary>
        static List<RegulationsDTO> regulationsDs;

        /// <summary>
        /// 违规处理相关规章制度
        /// </summary>
        public static List<RegulationsDTO> RegulationsDs
        {
            get
            {
                if (regulationsDs == null)
                {
                    regulationsDs = new List<RegulationsDTO>();
                }
                return regulationsDs;
            }
            set
            {
                regulationsDs = value;
            }
        }

    }
}
