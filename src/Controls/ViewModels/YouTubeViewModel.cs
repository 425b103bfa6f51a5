/*
 * Shows the newest video from one YouTube channel, with packaged fallbacks until a result arrives.
 * The constructor starts a background search against the YouTube Data API, and the nested
 * data-contract classes mirror the JSON search response it deserializes. Setting the chosen result
 * raises change notices for every bound display property, which read through the result with null
 * checks and fall back to a packaged image, resource text or the channel page. A failed or empty
 * search leaves the result null, so the fallbacks stay on screen.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using TeltaTro.Constants;
using TeltaTro.Controls.Properties;
using TeltaTro.MiPro;
using TeltaTro.MiPro.Controls;
using TeltaTro.MiPro.micm;

namespace TeltaTro.Controls.ViewModels
{
    public class YouTubeViewModel : ViewModelBase
    {
        #region Constructor
        public YouTubeViewModel()
        {
            // Returns at once; the search runs on the thread pool and its result arrives later
            // through the property setter.
            GetVideosFromChannelAsync(_teltaTroChannelId);
        }

        #endregion

        #region Constants

        private const string _teltaTroChannelId = "YOUR_YOUTUBE_CHANNEL_ID"; // the ID of the channel whose latest video is shown
        private static string _apiKey => TeltaTroConstants.TeltaTroChannel; // The YouTube Developer Key of Who Publishes this Code

        #endregion

        #region Runtime Data Binding Properties
        [DataContract]
        public class SearchListResponse
        {
            [DataMember(Name = "items")]
            public virtual SearchResult[] Items { get; set; }
        }

        #region Search.List "item[]

        [DataContract]
        public class SearchResult
        {
            [DataMember(Name = "id")]
            public Id Id { get; set; }

            [DataMember(Name = "snippet")]
            public SearchResultSnippet Snippet { get; set; }
        }

        /// <summary>Matches contract resource "id".</summary>
        [DataContract]
        public class Id
        {
            [DataMember(Name = "videoId")]
            public string VideoId { get; set; }
        }

        /// <summary>Matches contract resource "snippet".</summary>
        [DataContract]
        public class SearchResultSnippet
        {
            [DataMember(Name = "publishedAt")]
            public string PublishedAtString { get; set; }

            public virtual DateTime? PublishedAt
            {
                get
                {
                    DateTime publishedAt;
                    // Any text that does not parse, including a missing value, gives null instead
                    // of throwing.
                    return DateTime.TryParse(PublishedAtString, out publishedAt) ? publishedAt : (DateTime?) null;
                }
            }

            [DataMember(Name = "title")]
            public string Title { get; set; }

            [DataMember(Name = "description")]
            public string Description { get; set; }

            [DataMember(Name = "thumbnails")]
            public Thumbnails Thumbnails { get; set; }

        }

        [DataContract]
        public class Thumbnails
        {
            [DataMember(Name = "default")]
            public virtual ThumbnailInfo Default { get; set; }
            [DataMember(Name = "high")]
            public virtual ThumbnailInfo High { get; set; }
            [DataMember(Name = "maxres")]
            public virtual ThumbnailInfo Maxres { get; set; }
            [DataMember(Name = "medium")]
            public virtual ThumbnailInfo Medium { get; set; }
            [DataMember(Name = "standard")]
            public virtual ThumbnailInfo Standard { get; set; }
        }

        [DataContract]
        public class ThumbnailInfo
        {
            /// <summary>The thumbnail's URL.</summary>
            [DataMember(Name = "url")]
            public virtual string Url { get; set; }
            /// <summary>(Optional) Height of the thumbnail in pixels.</summary>
            [DataMember(Name = "height")]
            public virtual long? Height { get; set; }
            /// <summary>(Optional) Width of the thumbnail in pixels.</summary>
            [DataMember(Name = "width")]
            public virtual long? Width { get; set; }
        }

        #endregion
        #endregion

        #region Data Bindings
        private SearchResult _searchResultBackingField;
        /// <summary>
        /// This is the only place the fetched result is stored. Setting it raises notices for the
        /// four display properties that derive from it; setting the same reference again raises
        /// nothing.
        /// </summary>
        private SearchResult _searchResult
        {
            get { return _searchResultBackingField; }
            set
            {
                if (Equals(_searchResultBackingField, value)) return;

                _searchResultBackingField = value;
                OnPropertyChanged(nameof(_searchResult));
                OnPropertyChanged(nameof(Thumbnail));
                OnPropertyChanged(nameof(VideoTitle));
                OnPropertyChanged(nameof(VideoDescription));
                OnPropertyChanged(nameof(VideoUrl));
            }
        }

        /// <summary>
        /// A null anywhere in the result, snippet, thumbnails or medium-size entry selects the
        /// packaged fallback image.
        /// </summary>
        public string Thumbnail => _searchResult?.Snippet?.Thumbnails?.Medium?.Url ??
                                   "pack://application:,,,/TeltaTro.StyleResources;component/Images/Application/TeltaTro_Youtube_Thumbnail.png";
        public string VideoTitle => _searchResult?.Snippet?.Title ?? Properties.Resources.YouTube_FallbackVideoTitle;
        public string VideoDescription => _searchResult?.Snippet?.Description ?? Properties.Resources.YouTube_FallbackVideoToolTip;
        /// <summary>
        /// With no video id the link points to the channel page, otherwise to that video's watch
        /// page.
        /// </summary>
        public string VideoUrl => _searchResult?.Id?.VideoId == null ? $"https://www.youtube.com/channel/{_teltaTroChannelId}" : $"https://www.youtube.com/watch?v={_searchResult?.Id?.VideoId}";
        #endregion

        #region Private Helper Methods

        #region Retrieve Search List

        private static List<SearchResult> GetVideosFromChannel(string channelId, long maxResults)
        {
            List<SearchResult> retList = null;

            try
            {
                // The request asks for snippets of videos only, from one channel, newest first,
                // capped at maxResults.
                string requestUrl = $"https://www.googleapis.com/youtube/v3/search?key={_apiKey}&part=snippet&channelId={channelId}&maxResults={maxResults}&order=date&type=video";
                using (var response = CredentialManager.DefaultCredentialManager.MakeRequest(IntPtr.Zero, new Uri(requestUrl),
                    5, 5, false))
                {
                    var srl = JsonRequestFactory.GetJsonResponse<SearchListResponse>(response, null);

                    // The ?. chain turns a missing response body or missing items array into null
                    // instead of throwing.
                    retList = srl?.Items?.ToList(); // if this is null, don't change.  It ensures that the loading text controls remain displayed.
                }
            }
            catch (Exception)
            {
                // this is not critical.  If we fail, the loading text controls remain displayed.
            }

            return retList;
        }

        private void GetVideosFromChannelAsync(string channelId, long maxResults = 1)
        {
            Task.Run(() =>
            {
                var results = GetVideosFromChannel(channelId, maxResults);
                // A null or empty list sets the result to null; the setter then skips notifying if
                // it was already null.
                _searchResult = results?.Count > 0 ? results[0] : null;
            });
        }

        #endregion

        #endregion


        #region UI Action Commands

        private static void OpenUrlExecute(object o)
        {
            string url = o as string;
            if (!(string.IsNullOrWhiteSpace(url)))
            {
                Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
            }
        }

        private ICommand _openUrlCommand;
        /// <summary>
        /// The can-execute delegate always returns true, so the command is never disabled; blank
        /// URLs are filtered inside OpenUrlExecute.
        /// </summary>
        public ICommand OpenUrlCommand => _openUrlCommand
                                          ?? (_openUrlCommand = new RelayCommand(
                                                  OpenUrlExecute,
                                                  o => true)
                                          );

        #endregion
    }
}
