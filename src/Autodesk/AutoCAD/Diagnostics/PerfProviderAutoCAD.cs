namespace Autodesk.AutoCAD.Diagnostics {
    using System.Diagnostics.Eventing;
    
    
    public static class PERF_PROVIDER_AUTOCAD {
        
        private static EventProviderVersionTwo m_provider = null;
        
        private static System.Guid CustomizationSection_ConstructorGutsId;
        
        private static System.Guid QuickAccessToolbarService_LoadQuickAccessToolbarId;
        
        private static System.Guid AcInfoCenterConn_LoadInfoCenterId;
        
        private static System.Guid RibbonTabSwitchId;
        
        private static EventDescriptor StartCustomizationSectionConstructorGuts;
        
        private static EventDescriptor EndCustomizationSectionConstructorGuts;
        
        private static EventDescriptor StartLoadQuickAccessToolbarEvent;
        
        private static EventDescriptor EndLoadQuickAccessToolbarEvent;
        
        private static EventDescriptor StartLoadInfoCenterEvent;
        
        private static EventDescriptor EndLoadInfoCenterEvent;
        
        private static EventDescriptor StartRibbonTabSwitchEvent;
        
        private static EventDescriptor EndRibbonTabSwitchEvent;
        
        public static bool IsEnabled() {
            if ((m_provider == null)) {
                return false;
            }
            return m_provider.IsEnabled();
        }

        public static bool EventWriteStartCustomizationSectionConstructorGuts(
                    string value1, 
                    string value2) {
            if ((IsEnabled() == false)) {
                return true;
            }
            return m_provider.TemplateTwoStringsEventTemplate(ref StartCustomizationSectionConstructorGuts, value1, value2);
        }
        
        public static bool EventWriteEndCustomizationSectionConstructorGuts(
                    string value1, 
                    string value2) {
            if ((IsEnabled() == false)) {
                return true;
            }
            return m_provider.TemplateTwoStringsEventTemplate(ref EndCustomizationSectionConstructorGuts, value1, value2);
        }
        
        public static bool EventWriteStartLoadQuickAccessToolbarEvent() {
            if ((IsEnabled() == false)) {
                return true;
            }
            return m_provider.TemplateEventDescriptor(ref StartLoadQuickAccessToolbarEvent);
        }
        
        public static bool EventWriteEndLoadQuickAccessToolbarEvent() {
            if ((IsEnabled() == false)) {
                return true;
            }
            return m_provider.TemplateEventDescriptor(ref EndLoadQuickAccessToolbarEvent);
        }
        
        public static bool EventWriteStartLoadInfoCenterEvent() {
            if ((IsEnabled() == false)) {
                return true;
            }
            return m_provider.TemplateEventDescriptor(ref StartLoadInfoCenterEvent);
        }
        
        public static bool EventWriteEndLoadInfoCenterEvent() {
            if ((IsEnabled() == false)) {
                return true;
            }
            return m_provider.TemplateEventDescriptor(ref EndLoadInfoCenterEvent);
        }
    }
    
    internal partial class EventProviderVersionTwo : EventProvider {
        
        internal EventProviderVersionTwo(System.Guid providerId) : 
                base(providerId) {
        }
        
        [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Explicit, Size=16)]
        private struct EventData {
            
            [System.Runtime.InteropServices.FieldOffsetAttribute(0)]
            internal ulong DataPointer;
            
            [System.Runtime.InteropServices.FieldOffsetAttribute(8)]
            internal uint Size;
            
            [System.Runtime.InteropServices.FieldOffsetAttribute(12)]
            internal int Reserved;
        }

        internal bool TemplateTwoStringsEventTemplate(ref EventDescriptor eventDescriptor, string value1, string value2) {
            throw new System.NotImplementedException("issue 9: Performance events");
        }

        internal bool TemplateEventDescriptor(ref EventDescriptor eventDescriptor) {
            throw new System.NotImplementedException("issue 9: Performance events");
        }
    }}
