/*
 * Survey look-and-feel settings: logo, header, footer and title text, progress bar and question
 * numbering modes, default navigation buttons, display flags and theme CSS. Every setter adds the
 * property's camelCase name to InitialisedFields before storing the value. The list therefore
 * shows which of the fifteen settings were assigned, in the order they were assigned.
 */
using Quanevio.Common.Model;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Quanevio.Campaign
{
    public class UiSettings : HasInitialisedData
    {
        /// <summary>
        /// Logo is its own tracked object, so assigning a Logo lists "logo" here while its Url
        /// tracking stays in the Logo's own list.
        /// </summary>
        private Logo logo;
        /// <summary>
        /// Header, footer and title are stored as given; nothing here escapes or limits the text.
        /// </summary>
        private string header;
        private string footer;
        private string title;
        /// <summary>
        /// ProgressBarVisibility and QuestionNumbering are plain strings with no allowed-value
        /// check.
        /// </summary>
        private string progressBarVisibility;
        /// <summary>
        /// The next and previous buttons share the NavigationButton type but are tracked under
        /// separate names, defaultNextPageButton and defaultPreviousPageButton.
        /// </summary>
        private NavigationButton defaultNextPageButton;
        private NavigationButton defaultPreviousPageButton;
        /// <summary>
        /// The display flags are nullable, so each has three states: null when never set, and true
        /// or false once assigned and listed.
        /// </summary>
        private bool? showCampaignTitle;
        private bool? showPageTitles;
        private bool? showExitLink;
        private bool? showPageNumbers;
        private string questionNumbering;
        private bool? markRequiredAnswers;
        private bool? askConfirmationOnEmpty;
        /// <summary>
        /// Stored as raw text; no CSS parsing or checking happens here.
        /// </summary>
        private string themeCss;

        [JsonIgnore]
        public IList<string> InitialisedFields { get; } = new List<string>();

        public Logo Logo {
            get => logo;
            set
            {
                this.InitialisedFields.Add("logo");
                this.logo = value;
            }
        }
        public string Header {
            get => header;
            set
            {
                this.InitialisedFields.Add("header");
                this.header = value;
            }
        }
        public string Footer {
            get => footer;
            set
            {
                this.InitialisedFields.Add("footer");
                this.footer = value;
            }
        }
        public string Title {
            get => title;
            set
            {
                this.InitialisedFields.Add("title");
                this.title = value;
            }
        }
        public string ProgressBarVisibility {
            get => progressBarVisibility;
            set
            {
                this.InitialisedFields.Add("progressBarVisibility");
                this.progressBarVisibility = value;
            }
        }
        /// <summary>
        /// Assigning null still lists the name, which marks an explicit null rather than an unset
        /// button.
        /// </summary>
        public NavigationButton DefaultNextPageButton {
            get => defaultNextPageButton;
            set
            {
                this.InitialisedFields.Add("defaultNextPageButton");
                this.defaultNextPageButton = value;
            }
        }
        public NavigationButton DefaultPreviousPageButton {
            get => defaultPreviousPageButton;
            set
            {
                this.InitialisedFields.Add("defaultPreviousPageButton");
                this.defaultPreviousPageButton = value;
            }
        }
        public bool? ShowCampaignTitle {
            get => showCampaignTitle;
            set
            {
                this.InitialisedFields.Add("showCampaignTitle");
                this.showCampaignTitle = value;
            }
        }
        public bool? ShowPageTitles {
            get => showPageTitles;
            set
            {
                this.InitialisedFields.Add("showPageTitles");
                this.showPageTitles = value;
            }
        }
        public bool? ShowExitLink {
            get => showExitLink;
            set
            {
                this.InitialisedFields.Add("showExitLink");
                this.showExitLink = value;
            }
        }
        public bool? ShowPageNumbers {
            get => showPageNumbers;
            set
            {
                this.InitialisedFields.Add("showPageNumbers");
                this.showPageNumbers = value;
            }
        }
        public string QuestionNumbering {
            get => questionNumbering;
            set
            {
                this.InitialisedFields.Add("questionNumbering");
                this.questionNumbering = value;
            }
        }
        public bool? MarkRequiredAnswers {
            get => markRequiredAnswers;
            set
            {
                this.InitialisedFields.Add("markRequiredAnswers");
                this.markRequiredAnswers = value;
            }
        }
        /// <summary>
        /// Setting AskConfirmationOnEmpty to false lists "askConfirmationOnEmpty" and the value
        /// reads false; leaving it unset keeps the name absent and the value null.
        /// </summary>
        public bool? AskConfirmationOnEmpty {
            get => askConfirmationOnEmpty;
            set
            {
                this.InitialisedFields.Add("askConfirmationOnEmpty");
                this.askConfirmationOnEmpty = value;
            }
        }
        /// <summary>
        /// As with every setter here, assigning ThemeCss twice lists "themeCss" twice.
        /// </summary>
        public string ThemeCss {
            get => themeCss;
            set
            {
                this.InitialisedFields.Add("themeCss");
                this.themeCss = value;
            }
        }
    }
}
