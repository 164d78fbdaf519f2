// Stand-in for the Telerik WPF controls: the docking layout (RadDocking, RadSplitContainer,
// RadPaneGroup, RadPane, DockState); see README "Stand-ins".
// Split containers dock to the side named by InitialPosition, the document host fills the rest. A pane
// closed with its X button is hidden; SaveLayout/LoadLayout round-trip which panes are hidden, keyed by
// the attached RadDocking.SerializationTag.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Xml;
using Telerik.Windows.Controls.Docking;

namespace Telerik.Windows.Controls.Docking
{
    public enum DockState
    {
        DockedLeft,
        DockedRight,
        DockedBottom
    }
}

namespace Telerik.Windows.Controls
{
    public class RadDocking : DockPanel
    {
        public static readonly DependencyProperty SerializationTagProperty =
            DependencyProperty.RegisterAttached("SerializationTag", typeof(string), typeof(RadDocking));

        public static readonly DependencyProperty DocumentHostProperty =
            DependencyProperty.Register("DocumentHost", typeof(object), typeof(RadDocking), new PropertyMetadata(null, OnDocumentHostChanged));

        public static string GetSerializationTag(DependencyObject element)
        {
            return (string)element.GetValue(SerializationTagProperty);
        }

        public static void SetSerializationTag(DependencyObject element, string value)
        {
            element.SetValue(SerializationTagProperty, value);
        }

        /// <summary>The element in the middle, filling the space that the docked split containers leave.</summary>
        public object DocumentHost
        {
            get { return GetValue(DocumentHostProperty); }
            set { SetValue(DocumentHostProperty, value); }
        }

        /// <summary>Writes for every tagged pane whether it is hidden. The stream stays open.</summary>
        public void SaveLayout(Stream destination)
        {
            var settings = new XmlWriterSettings { Indent = true, CloseOutput = false, Encoding = new UTF8Encoding(false) };
            using (XmlWriter writer = XmlWriter.Create(destination, settings))
            {
                writer.WriteStartElement("RadDocking");
                foreach (RadPane pane in Panes(Children))
                {
                    string tag = GetSerializationTag(pane);
                    if (string.IsNullOrEmpty(tag))
                        continue;
                    writer.WriteStartElement("RadPane");
                    writer.WriteAttributeString("SerializationTag", tag);
                    writer.WriteAttributeString("IsHidden", XmlConvert.ToString(pane.IsHidden));
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
        }

        /// <summary>Hides or shows each pane whose tag the layout names; other panes stay as they are.</summary>
        public void LoadLayout(Stream source)
        {
            var panes = new Dictionary<string, RadPane>();
            foreach (RadPane pane in Panes(Children))
            {
                string tag = GetSerializationTag(pane);
                if (!string.IsNullOrEmpty(tag))
                    panes[tag] = pane;
            }
            using (XmlReader reader = XmlReader.Create(source, new XmlReaderSettings { CloseInput = false }))
            {
                while (reader.ReadToFollowing("RadPane"))
                {
                    RadPane pane;
                    if (panes.TryGetValue(reader.GetAttribute("SerializationTag") ?? "", out pane))
                        pane.IsHidden = XmlConvert.ToBoolean(reader.GetAttribute("IsHidden"));
                }
            }
        }

        protected override void OnInitialized(System.EventArgs e)
        {
            base.OnInitialized(e);
            // XAML sets the document host before it adds the docked containers; the last child fills.
            var host = DocumentHost as UIElement;
            if (host != null)
            {
                Children.Remove(host);
                Children.Add(host);
            }
        }

        private static void OnDocumentHostChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var docking = (RadDocking)d;
            if (e.OldValue is UIElement)
                docking.Children.Remove((UIElement)e.OldValue);
            if (e.NewValue is UIElement)
                docking.Children.Add((UIElement)e.NewValue);
        }

        private static IEnumerable<RadPane> Panes(IEnumerable items)
        {
            foreach (object item in items)
            {
                if (item is RadPane)
                    yield return (RadPane)item;
                else if (item is ItemsControl)
                    foreach (RadPane pane in Panes(((ItemsControl)item).Items))
                        yield return pane;
            }
        }
    }

    /// <summary>Holds pane groups (or nested split containers) one below the other.</summary>
    public class RadSplitContainer : ItemsControl
    {
        public static readonly DependencyProperty InitialPositionProperty =
            DependencyProperty.Register("InitialPosition", typeof(DockState), typeof(RadSplitContainer),
                new PropertyMetadata(DockState.DockedLeft, OnInitialPositionChanged));

        static RadSplitContainer()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(RadSplitContainer), new FrameworkPropertyMetadata(typeof(RadSplitContainer)));
        }

        /// <summary>The side of the RadDocking the container is docked to.</summary>
        public DockState InitialPosition
        {
            get { return (DockState)GetValue(InitialPositionProperty); }
            set { SetValue(InitialPositionProperty, value); }
        }

        private static void OnInitialPositionChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            switch ((DockState)e.NewValue)
            {
                case DockState.DockedRight:
                    DockPanel.SetDock((UIElement)d, Dock.Right);
                    break;
                case DockState.DockedBottom:
                    DockPanel.SetDock((UIElement)d, Dock.Bottom);
                    break;
                default:
                    DockPanel.SetDock((UIElement)d, Dock.Left);
                    break;
            }
        }

        /// <summary>A group or container is shown while at least one of its items is shown.</summary>
        internal static void UpdateVisibility(DependencyObject item)
        {
            for (var parent = LogicalTreeHelper.GetParent(item) as ItemsControl;
                 parent is RadPaneGroup || parent is RadSplitContainer;
                 parent = LogicalTreeHelper.GetParent(parent) as ItemsControl)
            {
                bool anyShown = parent.Items.OfType<UIElement>().Any(i => i.Visibility != Visibility.Collapsed);
                parent.Visibility = anyShown ? Visibility.Visible : Visibility.Collapsed;
            }
        }
    }

    /// <summary>Holds panes one below the other.</summary>
    public class RadPaneGroup : ItemsControl
    {
        static RadPaneGroup()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(RadPaneGroup), new FrameworkPropertyMetadata(typeof(RadPaneGroup)));
        }
    }

    /// <summary>A pane with a header bar whose X button hides it.</summary>
    [TemplatePart(Name = "PART_CloseButton", Type = typeof(ButtonBase))]
    public class RadPane : HeaderedContentControl
    {
        public static readonly DependencyProperty IsHiddenProperty =
            DependencyProperty.Register("IsHidden", typeof(bool), typeof(RadPane),
                new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnIsHiddenChanged));

        static RadPane()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(RadPane), new FrameworkPropertyMetadata(typeof(RadPane)));
        }

        public bool IsHidden
        {
            get { return (bool)GetValue(IsHiddenProperty); }
            set { SetValue(IsHiddenProperty, value); }
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            var closeButton = GetTemplateChild("PART_CloseButton") as ButtonBase;
            if (closeButton != null)
                closeButton.Click += (sender, e) => IsHidden = true;
        }

        private static void OnIsHiddenChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var pane = (RadPane)d;
            pane.Visibility = (bool)e.NewValue ? Visibility.Collapsed : Visibility.Visible;
            RadSplitContainer.UpdateVisibility(pane);
        }
    }
}
