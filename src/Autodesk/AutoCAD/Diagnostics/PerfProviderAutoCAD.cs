/*
 * Writes start and end timing events to one Event Tracing for Windows provider created in the
 * static constructor. Each EventWrite method checks IsEnabled first and returns true without
 * writing when no session listens, so callers cannot tell a skipped event from a written one.
 * Events that carry data go through TemplateTwoStringsEventTemplate, which pins the two strings
 * and hands their addresses to EventProvider.WriteEvent. Events without data go through
 * TemplateEventDescriptor.
 */
namespace Autodesk.AutoCAD.Diagnostics {
    using System.Diagnostics.Eventing;
    
    
    public static class PERF_PROVIDER_AUTOCAD {
        
        /// <summary>
        /// Set once by the static constructor; IsEnabled still guards against null.
        /// </summary>
        private static EventProviderVersionTwo m_provider = null;
        
        private static System.Guid CustomizationSection_ConstructorGutsId;
        
        private static System.Guid QuickAccessToolbarService_LoadQuickAccessToolbarId;
        
        private static System.Guid AcInfoCenterConn_LoadInfoCenterId;
        
        private static System.Guid RibbonTabSwitchId;
        
        /// <summary>
        /// Each start descriptor shares its task number with its end descriptor, so a start/end
        /// pair marks one timed operation.
        /// </summary>
        private static EventDescriptor StartCustomizationSectionConstructorGuts;
        
        private static EventDescriptor EndCustomizationSectionConstructorGuts;
        
        private static EventDescriptor StartLoadQuickAccessToolbarEvent;
        
        private static EventDescriptor EndLoadQuickAccessToolbarEvent;
        
        private static EventDescriptor StartLoadInfoCenterEvent;
        
        private static EventDescriptor EndLoadInfoCenterEvent;
        
        private static EventDescriptor StartRibbonTabSwitchEvent;
        
        private static EventDescriptor EndRibbonTabSwitchEvent;
        
        /// <summary>
        /// Creates the provider once, with its id, and the task ids and event descriptors
        /// (id, version, channel, level 4 = informational, opcode 1 = start / 2 = end, task, keywords).
        /// </summary>
        static PERF_PROVIDER_AUTOCAD() {
            m_provider = new EventProviderVersionTwo(new System.Guid("bfcd2d19-0f63-4bd2-8aaa-4592d750cdde"));
            CustomizationSection_ConstructorGutsId = new System.Guid("fc40deb6-aea4-44cc-aeaa-88f9f3d55ca0");
            QuickAccessToolbarService_LoadQuickAccessToolbarId = new System.Guid("d96ea434-3db4-4061-ab61-e02318396e21");
            AcInfoCenterConn_LoadInfoCenterId = new System.Guid("3849212d-b53a-4141-855a-18dc23bcbe31");
            RibbonTabSwitchId = new System.Guid("59fc100b-beaa-4460-ad9d-277ccba5fb19");
            // Ids 1 and 2 use task 1, ids 3 and 4 task 2, ids 5 and 6 task 3, and ids 7 and 8 task
            // 4.
            StartCustomizationSectionConstructorGuts = new EventDescriptor(1, 0, 0, 4, 1, 1, 0);
            EndCustomizationSectionConstructorGuts = new EventDescriptor(2, 0, 0, 4, 2, 1, 0);
            StartLoadQuickAccessToolbarEvent = new EventDescriptor(3, 0, 0, 4, 1, 2, 0);
            EndLoadQuickAccessToolbarEvent = new EventDescriptor(4, 0, 0, 4, 2, 2, 0);
            StartLoadInfoCenterEvent = new EventDescriptor(5, 0, 0, 4, 1, 3, 0);
            EndLoadInfoCenterEvent = new EventDescriptor(6, 0, 0, 4, 2, 3, 0);
            StartRibbonTabSwitchEvent = new EventDescriptor(7, 0, 0, 4, 1, 4, 0);
            EndRibbonTabSwitchEvent = new EventDescriptor(8, 0, 0, 4, 2, 4, 0);
        }
        
        /// <summary>
        /// False before a provider exists; otherwise asks the provider whether any session has
        /// enabled it.
        /// </summary>
        public static bool IsEnabled() {
            if ((m_provider == null)) {
                return false;
            }
            return m_provider.IsEnabled();
        }

        public static bool EventWriteStartCustomizationSectionConstructorGuts(
                    string value1, 
                    string value2) {
            // A disabled provider skips the write and still reports success.
            if ((IsEnabled() == false)) {
                return true;
            }
            // value1 and value2 must be non-null, since the template reads their Length.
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
        
        /// <summary>
        /// Passes the provider id to EventProvider, which registers the provider with that id.
        /// </summary>
        internal EventProviderVersionTwo(System.Guid providerId) : 
                base(providerId) {
        }
        
        /// <summary>
        /// The explicit 16-byte layout matches the native EVENT_DATA_DESCRIPTOR (a 64-bit pointer,
        /// a 32-bit size and 4 reserved bytes), so a pointer to an array of these can go straight
        /// to WriteEvent.
        /// </summary>
        [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Explicit, Size=16)]
        private struct EventData {
            
            [System.Runtime.InteropServices.FieldOffsetAttribute(0)]
            internal ulong DataPointer;
            
            [System.Runtime.InteropServices.FieldOffsetAttribute(8)]
            internal uint Size;
            
            [System.Runtime.InteropServices.FieldOffsetAttribute(12)]
            internal int Reserved;
        }

        /// <summary>
        /// Writes the event with the two strings as its data: each entry points at a pinned string
        /// and gives its size in bytes with the terminating NUL.
        /// </summary>
        internal bool TemplateTwoStringsEventTemplate(ref EventDescriptor eventDescriptor, string value1, string value2) {
            unsafe {
                // Two descriptors live on the stack until the method returns, which outlasts the
                // WriteEvent call.
                EventData* userData = stackalloc EventData[2];
                // Pinning keeps the strings from moving while ETW reads them, so WriteEvent must
                // run inside this block.
                fixed (char* string1 = value1, string2 = value2) {
                    userData[0].DataPointer = (ulong)string1;
                    // The size counts the terminating NUL the pinned buffer carries: "abc" gives
                    // (3 + 1) * 2 = 8 bytes.
                    userData[0].Size = (uint)((value1.Length + 1) * sizeof(char));
                    userData[1].DataPointer = (ulong)string2;
                    userData[1].Size = (uint)((value2.Length + 1) * sizeof(char));
                    // The count 2 tells WriteEvent how many descriptors userData points at.
                    return WriteEvent(ref eventDescriptor, 2, (System.IntPtr)userData);
                }
            }
        }

        /// <summary>
        /// Writes the event without data.
        /// </summary>
        internal bool TemplateEventDescriptor(ref EventDescriptor eventDescriptor) {
            // A zero count with a null pointer sends the event with no payload.
            return WriteEvent(ref eventDescriptor, 0, System.IntPtr.Zero);
        }
    }}
