/*
 * Wraps a server-side PositivePay process for a client screen and keeps one PositivePayDataSet
 * that every call reads or refills. BOConnect must succeed first, because it creates the service
 * object that all other methods call through; until then that field is null. Parameter loads clear
 * the local dataset and merge the server's copy into it, while run, submit and save calls send the
 * same dataset back. Each public method returns true on success and rethrows any failure to the
 * caller.
 */
using System;
using System.Data;
using Ice.Lib.Framework;
using Erp.Contracts;
using Erp.Proxy.Proc;
using Erp.Proc;
using System.Data.SqlClient;
using Ice.Data;

namespace Erp.Adapters
{
	/// <summary>
	/// Summary description for PositivePayAdapter.
	/// </summary>
	public class PositivePayAdapter
	{
		/// <summary>
		/// The service object is created by BOConnect from the launcher's session and stays null
		/// until a connect succeeds.
		/// </summary>
		PositivePayImpl 	reportBO = null;
		PositivePayDataSet 	reportData;
		object 				sender;
		private bool 		isConnected;

		public PositivePayAdapter(Object Sender)
		{
			// The dataset is created empty here so ReportData is never null, even before any
			// parameters are loaded.
			reportData = new PositivePayDataSet();
			this.sender = Sender;
			isConnected = false;
		}

		#region Properties

		public PositivePayDataSet ReportData
		{
			get
			{
				return this.reportData;
			}
		}

		public object Sender
		{
			get
			{
				return this.sender;
			}
		}

		#endregion

		#region Public Methods

		public void clearData()
		{
			this.reportData.Clear();
		}

		/// <summary>
		/// Connects only once: after a success, the flag makes later calls return true at once. The
		/// flag is set only after the service object exists, so a failed attempt can be retried.
		/// </summary>
		public bool BOConnect()
		{
			if (!isConnected)
			{
				bool result = true;
				try
				{
				// The sender must implement an interface named ILaunch and must carry a session;
				// otherwise a localized invalidSender error is thrown.
				if (this.sender != null && sender.GetType().GetInterface("ILaunch") != null && ((ILaunch)this.sender).Session != null)
				{
					Ice.Core.Session SessionInformation = ((ILaunch)this.sender).Session;
					this.reportBO = WCFServiceSupport.CreateImpl<PositivePayImpl>(SessionInformation,Epicor.ServiceModel.Channels.ImplBase<PositivePaySvcContract>.UriPath);
				}
				else
				{
					throw new ApplicationException(EpiString.GetString("invalidSender"));
				}
				isConnected = true;
				}
				catch
				{
					result = false;
					throw;
				}

				return result;
			}
			return true;
		}

		public bool GetNewParameters()
		{
			PositivePayDataSet dsParams;
			bool result = true;
			try
			{
				this.reportData.Clear();

				dsParams = this.reportBO.GetNewParameters();
				// With preserveChanges set to false, the server's values overwrite the local ones,
				// and Ignore drops any table or column that the local schema lacks.
				this.reportData.Merge(dsParams, false, System.Data.MissingSchemaAction.Ignore);
			}
			catch
			{
				result = false;
				throw;
			}
			return result;
		}

		public bool GetParamsFromAgent(String agentID, 	long angetSchedNum, int agentTaskNum)
		{
			PositivePayDataSet tempData;
			bool result = true;
			try
			{
				tempData = this.reportBO.GetParamsFromAgent(agentID, angetSchedNum, agentTaskNum);
				// Server results replace local data only when the server returned a parameter row.
				if (tempData.PositivePayParam.Count > 0)
				{
					this.reportData.Clear();
					this.reportData.Merge(tempData, false, System.Data.MissingSchemaAction.Ignore);
				}
			}
			catch
			{
				result = false;
				throw;
			}
			return result;
		}

		public string GetTokenList(string tokenDataType)
		{
			string returnString = "";
			try
			{
				returnString = this.reportBO.GetTokenList(tokenDataType);
			}
			catch
			{
				throw;
			}
			return returnString;
		}

		public string GetTokenValue(string value)
		{
			string outDeCode = string.Empty;
			try
			{
				// The decoded text comes back only through the out parameter, and the call
				// overwrites its initial empty string.
				this.reportBO.GetTokenValue(value, out outDeCode);
			}
			catch
			{
				throw;
			}
			return outDeCode;
		}

		public Boolean RunDirect()
		{
			bool result = true;
			try
			{
				this.reportBO.RunDirect(this.reportData);
			}
			catch
			{
				result = false;
				throw;
			}
			return result;
		}

		public Boolean SubmitToAgent(String agentID, long angetSchedNum, int agentTaskNum)
		{
			bool result = true;
			try
			{
				// Passes the fixed identifier Erp.UIProc.PositivePay along with the dataset and
				// the schedule values; SaveProcessTask sends the same identifier.
				this.reportBO.SubmitToAgent(this.reportData, agentID, angetSchedNum, agentTaskNum, "Erp.UIProc.PositivePay");
			}
			catch
			{
				result = false;
				throw;
			}
			return result;
		}

		public Boolean SaveDefaults()
		{
			bool result = true;
			try
			{
				this.reportBO.SaveDefaults(this.reportData);
			}
			catch
			{
				result = false;
				throw;
			}
			return result;
		}

		public Boolean GetDefaults()
		{
			bool result = true;
			try
			{
				this.reportBO.GetDefaults(this.reportData);
			}
			catch
			{
				result = false;
				throw;
			}
			return result;
		}

		public Boolean RemoveDefaults(string paramSetID)
		{
			bool result = true;
			try
			{
				this.reportBO.RemoveDefaults(paramSetID);
			}
			catch
			{
				result = false;
				throw;
			}
			return result;
		}

		public Boolean SaveProcessTask()
		{
			bool result = true;
			try
			{
				this.reportBO.SaveProcessTask("Erp.UIProc.PositivePay", this.reportData);
			}
			catch
			{
				result = false;
				throw;
			}
			return result;
		}

		public Boolean GetParamTaskDef()
		{
			bool result = true;
			try
			{
				this.reportBO.GetParamTaskDef(this.reportData);
			}
			catch
			{
				result = false;
				throw;
			}
			return result;
		}
        #endregion Public Methods
	}
}
