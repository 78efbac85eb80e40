/*
 * Manages printer settings through a private data-layer object and adds each loaded printer's
 * print template parameters. Add and Update double backslashes in the printer name and image paths
 * before handing the model on. DataTableToList and GetPrintInfo both map rows to models. For
 * enabled printers with a template id, they then fill templateSettingList, keyed by parameter
 * name, from NorralinPrintTemplate_BLL. GetPrintInfo also sorts the current device's printers into
 * collections the caller owns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using MyModel;
using System.Collections;

namespace MyBLL
{
	public class NorralinPrinterSetting_BLL
	{
        public static NorralinPrinterSetting_BLL myNorralinPrinterSetting_BLL = null;
        public static NorralinPrinterSetting_BLL Instance()
        {
            if (myNorralinPrinterSetting_BLL == null)
            {
                myNorralinPrinterSetting_BLL = new NorralinPrinterSetting_BLL();
            }
            return NorralinPrinterSetting_BLL.myNorralinPrinterSetting_BLL;
        }
		private readonly MyDAL.NorralinPrinterSetting_DAL dal=new MyDAL.NorralinPrinterSetting_DAL();
		public NorralinPrinterSetting_BLL()
		{}

        /// <summary>
        /// 是否存在重名打印机
        /// </summary>
        /// <returns></returns>
        public bool ExistsSysteName(string printerName, string printerId, string chainId, string restId, string deviceNo)
        {
            // The name, printer id, chain, store and device are passed unchanged; the data layer
            // decides what counts as a duplicate.
            return dal.ExistsSysteName(printerName, printerId, chainId, restId, deviceNo);
        }
		

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(MyModel.NorralinPrinterSetting model)
		{
            // Doubles backslashes in the caller's model itself, so a path like C:\img\a.png
            // becomes C:\\img\\a.png. Null image paths become empty text. sysName has no null
            // guard, so it must be set before calling.
            model.footImageUrl = (model.footImageUrl ?? "").Replace("\\", "\\\\");
            model.headerImageUrl = (model.headerImageUrl ?? "").Replace("\\", "\\\\");
            model.sysName = model.sysName.Replace("\\", "\\\\");
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(MyModel.NorralinPrinterSetting model)
		{
            // Uses the same escaping as Add. Passing the same model object to Add or Update a
            // second time doubles its backslashes again.
            model.sysName = model.sysName.Replace("\\", "\\\\");
            model.footImageUrl = (model.footImageUrl ?? "").Replace("\\", "\\\\");
            model.headerImageUrl = (model.headerImageUrl ?? "").Replace("\\", "\\\\");
			
			return dal.Update(model);
		}

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string printer_id)
        {
            
            return dal.Delete(printer_id);
        }


		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			return dal.GetList(strWhere);
		}
        public List<MyModel.NorralinPrinterSetting> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            return DataTableToList(ds.Tables[0]);
        }
        public List<MyModel.NorralinPrinterSetting> DataTableToList(DataTable dt)
        {
            List<MyModel.NorralinPrinterSetting> modelList = new List<MyModel.NorralinPrinterSetting>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                MyModel.NorralinPrinterSetting model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = dal.DataRowToModel(dt.Rows[n]);
                    // Every model gets a new table, so printers without templates still carry an
                    // empty, non-null table.
                    model.templateSettingList = new System.Collections.Hashtable();
                    // Templates are loaded only when ptId is non-empty and status is "1"; other
                    // printers keep the empty table.
                    if (!string.IsNullOrEmpty(model.ptId) && model.status == "1")
                    {
                        foreach (MyModel.NorralinPrintTemplateSetting setting in NorralinPrintTemplate_BLL.Instance().GetPrintTemplateSettingList(model.ptId))
                        {
                            // Hashtable.Add throws on a repeated parameterName within one
                            // template, and here nothing catches it, so the whole list fails.
                            model.templateSettingList.Add(setting.parameterName, setting);
                        }
                    }
                    if (model != null)
                    {
                        modelList.Add(model);
                    }
                }
            }
            return modelList;
        }
		/// <summary>
		/// 获得全部列表
		/// </summary>
		public DataSet GetAllList()
		{
			return dal.GetList("");
		}

        /// <summary>
        /// Appends to three caller-supplied collections instead of returning a result, and never
        /// clears them, so calling twice with the same lists adds duplicates. Any exception is
        /// logged and swallowed, which leaves whatever printers were added before the failure.
        /// </summary>
        public void GetPrintInfo(ref List<MyModel.NorralinPrinterSetting> frontDeskPrintList, ref System.Collections.ArrayList alAutoDrawer, ref System.Collections.ArrayList alManualDrawer, string restId, string chainId, string deviceNo)
        {
            try
            {
                // Uses the same escaping as the payment query: backslashes are doubled, then
                // single quotes. A null value becomes empty text.
                string safeChainId = (chainId ?? "").Replace("\\", "\\\\").Replace("'", "''");
                string safeRestId = (restId ?? "").Replace("\\", "\\\\").Replace("'", "''");
                string safeDeviceNo = (deviceNo ?? "").Replace("\\", "\\\\").Replace("'", "''");
                // Reads only rows with delete_flag 0, type '1' and this exact chain, store and
                // device.
                DataTable dt = dal.GetList(" delete_flag=0 and type='1' and chain_id='" + safeChainId + "' and rest_id='" + safeRestId + "' and device_no='" + safeDeviceNo + "'").Tables[0];
                foreach (System.Data.DataRow dr in dt.Rows)
                {
                    MyModel.NorralinPrinterSetting printer = new MyModel.NorralinPrinterSetting();
                    printer = dal.DataRowToModel(dr);
                    printer.templateSettingList = new System.Collections.Hashtable();
                    if (!string.IsNullOrEmpty(printer.ptId) && printer.status == "1")
                    {
                        foreach (MyModel.NorralinPrintTemplateSetting setting in NorralinPrintTemplate_BLL.Instance().GetPrintTemplateSettingList(printer.ptId))
                        {
                            printer.templateSettingList.Add(setting.parameterName, setting);
                        }
                    }
                    // Every matching printer goes into the front desk list, whether it is enabled
                    // or not.
                    frontDeskPrintList.Add(printer);

                    // Every enabled printer goes into the manual drawer list. Those with
                    // isUseDrawer 1 also go into the auto drawer list, so such a printer appears
                    // in both.
                    if (printer.status == "1")
                    {
                        if (printer.isUseDrawer == 1)
                        {
                            alAutoDrawer.Add(printer);
                        }
                        alManualDrawer.Add(printer);
                    }
                }
            }
            catch (Exception e)
            {
                Log.BugInfo("获取打印机信息失败！", e.ToString(), "");
            }
        }
	}
}
