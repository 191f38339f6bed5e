using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using LorriNor.Library.Helpers;

internal sealed class CampaignPresenter : ViewHost<CallListView>
{
	private readonly CsvImportPresenter csvImporter = new CsvImportPresenter();

	private readonly ProviderPicker providerPicker = new ProviderPicker();

	private readonly ResultLogger resultLogger = new ResultLogger();

	private readonly CallStatusConverter statusConverter = new CallStatusConverter();

	private readonly DialerPresenter testCallPresenter = new DialerPresenter();

	public override Type PreviousPageType
	{
		get
		{
			return HandlerRegistry.GetPrimaryHandlerType();
		}
	}

	public void ExportRecords()
	{
		SaveFileDialog saveFileDialog = new SaveFileDialog();
		try
		{
			saveFileDialog.Filter = ResourceKeys.Get(2018010811);
			if (DialogResult.OK != saveFileDialog.ShowDialog(GetView()))
			{
				throw new OperationCanceledException();
			}
			GetView().EndEdit();
			AppContext.SaveContacts(saveFileDialog.FileName);
		}
		finally
		{
			saveFileDialog.Dispose();
		}
	}

	public void ImportRows(string[][] rows)
	{
		Guard.ArgumentNotNull(rows, ResourceKeys.Get(2018005131));
		GetView().DataSource = null;
		AppContext.GetContacts().Rows.Clear();
		foreach (string[] row in rows)
		{
			if (row != null)
			{
				string telephone = ((row.Length >= 1) ? row[0] : string.Empty);
				string name = ((row.Length >= 2) ? row[1] : string.Empty);
				ContactRow contactRow = (ContactRow)AppContext.GetContacts().NewRow();
				contactRow.SetPhone(telephone);
				contactRow.SetName(name);
				AppContext.GetContacts().Rows.Add(contactRow);
			}
		}
		AppContext.GetContacts().AcceptChanges();
		GetView().DataSource = AppContext.GetContacts();
	}

	public void ImportFile()
	{
		OpenFileDialog openFileDialog = new OpenFileDialog();
		try
		{
			openFileDialog.Filter = ResourceKeys.Get(2018010691);
			if (DialogResult.OK != openFileDialog.ShowDialog())
			{
				throw new OperationCanceledException();
			}
			string[][] rows = csvImporter.ImportCsv(openFileDialog.FileName, GetView());
			if (rows == null)
			{
				return;
			}
			GetView().DataSource = null;
			foreach (string[] row in rows)
			{
				if (row != null)
				{
					string telephone = ((row.Length >= 1) ? row[0] : string.Empty);
					string name = ((row.Length >= 2) ? row[1] : string.Empty);
					if (!csvImporter.ShouldSkipDuplicates() || !AppContext.GetContacts().ContainsPhone(telephone))
					{
						ContactRow contactRow = (ContactRow)AppContext.GetContacts().NewRow();
						contactRow.SetPhone(telephone);
						contactRow.SetName(name);
						AppContext.GetContacts().Rows.Add(contactRow);
					}
				}
			}
		}
		finally
		{
			openFileDialog.Dispose();
		}
		AppContext.GetContacts().AcceptChanges();
		GetView().StartEnabled = AppContext2.GetDialer().IsActive() || HasCallableRows();
		GetView().DataSource = AppContext.GetContacts();
	}

	public void TestCall(string phone)
	{
		if (!AppContext2.GetDialer().IsActive())
		{
			testCallPresenter.GetView().Number = phone;
			testCallPresenter.ShowFor(GetView());
		}
	}

	public void OpenReport()
	{
		Process.Start(resultLogger.GetReportPath());
	}

	public void StartCampaign()
	{
		if (AppContext2.GetDialer().IsActive())
		{
			AppContext2.GetDialer().Stop(AppContext2.GetDialer().IsActive() && ChoiceDialog.ShowChoice());
			return;
		}
		if (LicenseGate.IsLicensed() && MessageBox.Show(GetView(), UiResources.TextResource086(), UiResources.ProductName(), MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) != DialogResult.OK)
		{
			return;
		}
		GetView().EndEdit();
		resultLogger.Reset();
		GetView().ReportEnabled = false;
		if (AppContext.GetContacts().IsLogEnabled())
		{
			LogWriter.Open(AppContext.GetContacts().GetLogPath(), AppContext.GetContacts().IsLogOverwrite() ? FileMode.Create : FileMode.Append, AppContext.GetContacts().GetLogOption());
		}
		else
		{
			LogWriter.Close();
		}
		CallSettings[] calls = providerPicker.SelectCalls(GetView());
		if (calls != null && calls.Length != 0)
		{
			AppContext2.GetDialer().AddProgressHandler(OnCallProgress);
			AppContext2.GetDialer().AddCompletedHandler(OnCampaignCompleted);
			AppContext2.GetDialer().Start(calls, 1, CampaignOptions.GetDefault());
		}
		UpdateControls();
	}

	public override void LoadState(bool initial)
	{
		if (!object.ReferenceEquals(GetView().DataSource, AppContext.GetContacts()))
		{
			GetView().DataSource = AppContext.GetContacts();
		}
		UpdateControls();
	}

	protected override void OnViewAttached()
	{
		base.OnViewAttached();
		GetView().AddRowsDeleting(OnRowsDeleting);
		AppContext.GetContacts().ColumnChanged += OnContactColumnChanged;
		AppContext.AddContactsChanged(OnContactsReplaced);
	}

	private void OnRowsDeleting(object sender, CancelEventArgs e)
	{
		List<DataRow> list = new List<DataRow>();
		foreach (int index in GetView().GetSelectedRowIndexes())
		{
			if (AppContext.GetContacts().DefaultView.Count > index)
			{
				list.Add(AppContext.GetContacts().DefaultView[index].Row);
			}
		}
		GetView().DataSource = null;
		foreach (DataRow item in list)
		{
			AppContext.GetContacts().Rows.Remove(item);
		}
		AppContext.GetContacts().AcceptChanges();
		GetView().DataSource = AppContext.GetContacts();
		e.Cancel = true;
		GetView().StartEnabled = AppContext2.GetDialer().IsActive() || HasCallableRows();
	}

	private void OnCampaignCompleted(object sender, EventArgs e)
	{
		if (AppBootstrap.IsExitWhenDone())
		{
			Process currentProcess = Process.GetCurrentProcess();
			if (currentProcess != null)
			{
				DateTime now = DateTime.Now;
				while (TimeSpan.FromTicks(DateTime.Now.Ticks - now.Ticks) < TimeSpan.FromMilliseconds(1000.0))
				{
					Thread.Sleep(15);
					Application.DoEvents();
				}
				currentProcess.Kill();
			}
		}
		AppContext2.GetDialer().RemoveProgressHandler(OnCallProgress);
		AppContext2.GetDialer().RemoveCompletedHandler(OnCampaignCompleted);
		UpdateControls();
		GetView().Update();
		LogWriter.Close();
		MessageBox.Show(GetView(), UiResources.TextResource013(), UiResources.ProductName(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
	}

	private void OnCallProgress(object sender, CallEventArgs e)
	{
		ContactRow contactRow = e.GetSettings().GetTag() as ContactRow;
		if (contactRow == null)
		{
			return;
		}
		GetView().DetailText = string.Format(UiResources.TextResource014(), (int)((float)e.GetAttempt() / (float)e.GetMaxAttempts() * 100f));
		if (e.GetStatus() != CallStatus.CompletedUnProcessed)
		{
			contactRow.SetStatus(statusConverter.ConvertToString(e.GetStatus()));
			resultLogger.Add(e.GetSettings(), contactRow.GetPhone(), e.GetStatus(), contactRow.GetName(), e.GetDetails());
			LogWriter.Write(e.GetSettings(), contactRow, e.GetStatus(), e.GetDetails());
		}
	}

	private void UpdateControls()
	{
		GetView().StartText = AppContext2.GetDialer().IsActive() ? UiResources.TextResource085() : UiResources.TextResource084();
		bool running = AppContext2.GetDialer().IsActive();
		GetView().IconVisible = running;
		GetView().DetailVisible = running;
		GetView().GridReadOnly = running;
		bool idle = !AppContext2.GetDialer().IsActive();
		GetView().ExportEnabled = idle;
		GetView().ImportEnabled = idle;
		GetView().ReportEnabled = idle;
		SetReady(idle);
		GetView().StartEnabled = AppContext2.GetDialer().IsActive() || HasCallableRows();
	}

	private void OnContactColumnChanged(object sender, DataColumnChangeEventArgs e)
	{
		if (e == null || !(e.Row is ContactRow) || e.Column != AppContext.GetContacts().GetPhoneColumn() || AppContext2.GetDialer().IsActive())
		{
			return;
		}
		GetView().StartEnabled = AppContext2.GetDialer().IsActive() || !Guard.IsNullOrWhiteString(e.ProposedValue as string) || HasCallableRows();
	}

	private bool HasCallableRows()
	{
		foreach (ContactRow item in AppContext.GetContacts())
		{
			if (!item.HasErrors && item.RowState != DataRowState.Deleted && !Guard.IsNullOrWhiteString(item.GetPhone()))
			{
				return true;
			}
		}
		return false;
	}

	private void OnContactsReplaced(object sender, EventArgs e)
	{
		AppContext.GetContacts().ColumnChanged += OnContactColumnChanged;
	}
}
