using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using LorriNor.Library.Helpers;

internal sealed class SettingsPresenter : ViewHost<SettingsView>
{
	private CallSession session;

	public override Type NextPageType
	{
		get
		{
			return typeof(StorageSettingsPage);
		}
	}

	public override Type PreviousPageType
	{
		get
		{
			return typeof(CallHandler);
		}
	}

	public void OpenHelp()
	{
		string path = Environment.GetEnvironmentVariable(ResourceKeys.Get(2018016945)) + ResourceKeys.Get(2018016928);
		if (System.IO.File.Exists(path))
		{
			Process.Start(path);
			return;
		}
		path = Environment.GetEnvironmentVariable(ResourceKeys.Get(2018016945)) + ResourceKeys.Get(2018016863);
		if (System.IO.File.Exists(path))
		{
			Process.Start(path, ResourceKeys.Get(2018016865));
		}
		else
		{
			MessageBox.Show(GetView(), UiResources.TextResource075(), UiResources.ProductName(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
		}
	}

	public void BrowseFile()
	{
		OpenFileDialog openFileDialog = new OpenFileDialog();
		try
		{
			openFileDialog.Filter = ResourceKeys.Get(2018004842);
			if (DialogResult.OK == openFileDialog.ShowDialog(GetView()))
			{
				GetView().FilePath = openFileDialog.FileName;
			}
		}
		finally
		{
			openFileDialog.Dispose();
		}
	}

	public override void LoadState(bool initial)
	{
		if (initial)
		{
			GetView().FilePath = AppContext.GetContacts().GetSettings().GetFilePath();
			GetView().TextContent = AppContext.GetContacts().GetSettings().GetTextContent();
			GetView().SpeakTextSelected = AppContext.GetContacts().GetSettings().IsTextMode();
			GetView().PlayFileSelected = !GetView().SpeakTextSelected;
			if (!(GetView().SpeakTextSelected ^ GetView().PlayFileSelected))
			{
				GetView().PlayFileSelected = false;
				GetView().SpeakTextSelected = true;
			}
		}
		UpdateState();
	}

	public override void SaveState()
	{
		UpdateState();
		if (!string.IsNullOrEmpty(GetView().FileError))
		{
			throw new InvalidOperationException(GetView().FileError);
		}
		AppContext.GetContacts().GetSettings().SetFilePath(GetView().FilePath);
		AppContext.GetContacts().GetSettings().SetTextContent(GetView().TextContent);
		AppContext.GetContacts().GetSettings().SetTextMode(GetView().SpeakTextSelected);
	}

	public void TogglePreview()
	{
		if (!Guard.IsNullOrWhiteString(GetView().TextContent))
		{
			CallSession callSession = new CallSession(GetView().TextContent, GetView());
			if (Interlocked.CompareExchange(ref session, callSession, null) == null)
			{
				UpdateStartButtonText();
				session.Start(delegate { StopSession(); UpdateState(); });
			}
			else
			{
				callSession.Dispose();
				StopSession();
			}
			UpdateState();
		}
	}

	public void PlayFile()
	{
		Process.Start(GetView().FilePath);
	}

	protected override void OnViewAttached()
	{
		base.OnViewAttached();
		GetView().Validating += OnViewValidating;
	}

	private void UpdateState()
	{
		GetView().FileSourcePanelEnabled = GetView().PlayFileSelected;
		GetView().TextSourcePanelEnabled = GetView().SpeakTextSelected;
		if (!GetView().TextSourcePanelEnabled)
		{
			StopSession();
		}
		GetView().FileError = (GetView().PlayFileSelected && !string.IsNullOrEmpty(GetView().FilePath) && !System.IO.File.Exists(GetView().FilePath)) ? UiResources.TextResource052() : string.Empty;
		SetReady(string.IsNullOrEmpty(GetView().FileError));
		GetView().OpenButtonEnabled = string.IsNullOrEmpty(GetView().FileError) && !string.IsNullOrEmpty(GetView().FilePath);
		GetView().StartButtonEnabled = !Guard.IsNullOrWhiteString(GetView().TextContent);
		SetReady(string.IsNullOrEmpty(GetView().FileError) && session == null);
	}

	private void StopSession()
	{
		CallSession callSession = Interlocked.Exchange(ref session, null);
		callSession?.Dispose();
		UpdateStartButtonText();
	}

	private void UpdateStartButtonText()
	{
		GetView().StartButtonText = (session != null) ? UiResources.TextResource082() : UiResources.TextResource081();
	}

	private void OnViewValidating(object sender, CancelEventArgs e)
	{
		UpdateState();
	}
}
