/*
 * A user control that shows a topic heading and a list of articles, with styling and data exposed
 * as dependency properties so its XAML can bind to them. Because the constructor makes the control
 * its own DataContext, those bindings resolve against these properties rather than an outer view
 * model. Links open through the operating system shell, either from a hyperlink's RequestNavigate
 * event or from OpenUrlCommand with a URL parameter.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Navigation;
using TeltaTro.MiPro.Controls;

namespace TeltaTro.Controls.Controls
{
	/// <summary>
	/// Interaction logic for TopicArticleListControl.xaml
	/// </summary>
	public partial class TopicArticleListControl: UserControl
	{
		#region Control properties

		/// <summary>
		/// Defaults to an empty string, so text bindings show nothing until a value is set.
		/// </summary>
		public static readonly DependencyProperty TopicNameProperty =
			DependencyProperty.Register(
				"TopicName",
				typeof(string),
				typeof(TopicArticleListControl),
				new PropertyMetadata(""));

		public string TopicName
		{
			get => (string)GetValue(TopicNameProperty);
			set => SetValue(TopicNameProperty, value);
		}

		public static readonly DependencyProperty TopicUrlProperty =
			DependencyProperty.Register(
				"TopicUrl",
				typeof(string),
				typeof(TopicArticleListControl),
				new PropertyMetadata(""));

		public string TopicUrl
		{
			get => (string)GetValue(TopicUrlProperty);
			set => SetValue(TopicUrlProperty, value);
		}

		/// <summary>
		/// Takes any IEnumerable, so lists and collections can be passed directly. Null is the
		/// default.
		/// </summary>
		public static readonly DependencyProperty ItemSourceProperty =
			DependencyProperty.Register(
				"ItemSource",
				typeof(IEnumerable),
				typeof(TopicArticleListControl),
				new PropertyMetadata(null, OnItemSourceChanged));

		public IEnumerable ItemSource
		{
			get => (IEnumerable)GetValue(ItemSourceProperty);
			set => SetValue(ItemSourceProperty, value);
		}

		private static void OnItemSourceChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
		{

		}

		/// <summary>
		/// Defaults to 1.0, which is fully opaque.
		/// </summary>
		public static readonly DependencyProperty BackgroundOpacityProperty =
			DependencyProperty.Register(
				"BackgroundOpacity",
				typeof(double),
				typeof(TopicArticleListControl),
				new PropertyMetadata(1.0));

		public double BackgroundOpacity
		{
			get => (double)GetValue(BackgroundOpacityProperty);
			set => SetValue(BackgroundOpacityProperty, value);
		}

		/// <summary>
		/// Opens the hyperlink's target in the default handler for its scheme. UseShellExecute must
		/// be true for a URL to start, because on .NET Core it defaults to false.
		/// </summary>
		private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
		{
			Process.Start(new ProcessStartInfo(e.Uri.ToString()) { UseShellExecute = true });
		}


		/// <summary>
		/// Default sizes are 14 for titles, 10 for bodies and 24 for the topic heading, in
		/// device-independent units.
		/// </summary>
		public static readonly DependencyProperty ArticleTitleFontSizeProperty =
			DependencyProperty.Register(
				"ArticleTitleFontSize",
				typeof(double),
				typeof(TopicArticleListControl),
				new PropertyMetadata(14.0));

		public double ArticleTitleFontSize
		{
			get => (double)GetValue(ArticleTitleFontSizeProperty);
			set => SetValue(ArticleTitleFontSizeProperty, value);
		}

		public static readonly DependencyProperty ArticleBodyFontSizeProperty =
			DependencyProperty.Register(
				"ArticleBodyFontSize",
				typeof(double),
				typeof(TopicArticleListControl),
				new PropertyMetadata(10.0));

		public double ArticleBodyFontSize
		{
			get => (double)GetValue(ArticleBodyFontSizeProperty);
			set => SetValue(ArticleBodyFontSizeProperty, value);
		}


		public static readonly DependencyProperty TopicTitleFontSizeProperty =
			DependencyProperty.Register(
				"TopicTitleFontSize",
				typeof(double),
				typeof(TopicArticleListControl),
				new PropertyMetadata(24.0));

		public double TopicTitleFontSize
		{
			get => (double)GetValue(TopicTitleFontSizeProperty);
			set => SetValue(TopicTitleFontSizeProperty, value);
		}

		/// <summary>
		/// Defaults to true, so the control assumes it is online until told otherwise.
		/// </summary>
		public static readonly DependencyProperty HasInternetConnectionProperty =
			DependencyProperty.Register(
				"HasInternetConnection",
				typeof(bool),
				typeof(TopicArticleListControl),
				new PropertyMetadata(true));

		public bool HasInternetConnection
		{
			get => (bool)GetValue(HasInternetConnectionProperty);
			set => SetValue(HasInternetConnectionProperty, value);
		}


		#endregion

		private ICommand _openUrlCommand;
		public ICommand OpenUrlCommand
		{
			get
			{
				// The command is created on first access and then reused, so every binding shares
				// one instance.
				return _openUrlCommand ?? (_openUrlCommand = new RelayCommand(
					OpenUrlExecute
				));
			}
		}

		private static void OpenUrlExecute(object o)
		{
			// Parameters that are not strings, or are null or whitespace, are ignored, so an empty
			// binding never starts a process.
			if (o is string url && !string.IsNullOrWhiteSpace(url))
				Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
		}

		public TopicArticleListControl()
		{
			InitializeComponent();

			// set the content of the usercontrol to itself
			this.DataContext = this;
		}

	}
}
