/*
 * Manages print templates and their detail settings, scoped by group, store and device. Every
 * method forwards to NorralinPrintTemplate_DAL's shared instance and returns its result unchanged.
 * That covers template and setting lists, adding or updating a template together with its
 * settings, and checks for name reuse and template use. No exceptions are caught here.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using MyModel;
using MyDAL;

namespace MyBLL
{
    /// <summary>
    /// 打印模板业务层
    /// </summary>
    public class NorralinPrintTemplate_BLL
    {
        public static NorralinPrintTemplate_BLL myNorralinPrintTemplate_BLL = null;
        public static NorralinPrintTemplate_BLL Instance()
        {
            if (myNorralinPrintTemplate_BLL == null)
            {
                myNorralinPrintTemplate_BLL = new NorralinPrintTemplate_BLL();
            }
            return myNorralinPrintTemplate_BLL;
        }

        /// <summary>
        /// 获取打印模板List
        /// </summary>
        public List<NorralinPrintTemplate> GetPrintTemplateList(string chain_id, string rest_Id, string device_no)
        {
            return NorralinPrintTemplate_DAL.Instance().GetPrintTemplateList(chain_id, rest_Id, device_no);
        }

        /// <summary>
        /// 获取打印模板详细信息List
        /// </summary>
        public List<NorralinPrintTemplateSetting> GetPrintTemplateSettingList(string pt_id)
        {
            // Settings are looked up by the template's pt_id alone, without group, store or
            // device.
            return NorralinPrintTemplate_DAL.Instance().GetPrintTemplateSettingList(pt_id);
        }

        /// <summary>
        /// 新增打印信息
        /// </summary>
        public bool AddData(NorralinPrintTemplate printTemplate, List<NorralinPrintTemplateSetting> PrintTemplateSettingList)
        {
            // The template and its settings go to the data layer in one call, so whether they are
            // stored together is decided there.
            return NorralinPrintTemplate_DAL.Instance().AddData(printTemplate, PrintTemplateSettingList);
        }

        /// <summary>
        /// 更新打印信息
        /// </summary>
        public bool AlterData(NorralinPrintTemplate printTemplate, List<NorralinPrintTemplateSetting> PrintTemplateSettingList)
        {
            // The update likewise hands over the template and its full setting list together.
            return NorralinPrintTemplate_DAL.Instance().AlterData(printTemplate, PrintTemplateSettingList);
        }

        /// <summary>
        /// 验证名称是否已使用
        /// </summary>
        public bool isHasTheTemplateName(string chain_id, string rest_Id, string device_no, string ptId, string templateName)
        {
            // ptId is passed along with the name, and how it affects the check is decided in the
            // data layer.
            return NorralinPrintTemplate_DAL.Instance().isHasTheTemplateName(chain_id, rest_Id, device_no, ptId, templateName);
        }

        /// <summary>
        /// 验证模板是否被使用
        /// </summary>
        public bool isTemplateUsed(string chain_id, string rest_Id, string device_no, string ptId)
        {
            return NorralinPrintTemplate_DAL.Instance().isTemplateUsed(chain_id, rest_Id, device_no, ptId);
        }
    }
}
