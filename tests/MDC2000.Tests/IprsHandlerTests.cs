using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using IprsHandler;
using Xunit;

namespace MDC2000.Tests
{
    // The engine is the native stand-in (stubs/iprs): its callbacks come back through the table
    // RemoteUi builds, the way the real engine calls them.
    public class IprsHandlerTests
    {
        // Records every IRemoteUi call; bool callbacks answer true.
        class Recorder
        {
            public readonly List<(string Name, object[] Args)> Calls = new List<(string, object[])>();
            public Recorder() => Ui = TestSupport.Fake<IRemoteUi>(call =>
            {
                Calls.Add((call.MethodName, call.Args));
                var type = ((System.Reflection.MethodInfo)call.MethodBase).ReturnType;
                return type == typeof(bool) ? true : type == typeof(Task<bool>) ? Task.FromResult(true) : null;
            });
            public IRemoteUi Ui { get; }
            public object[] Last(string name) => Calls.Last(c => c.Name == name).Args;
        }

        [Fact]
        public void GroupAndContactCallbacks_CarryStringsAndStructsIntact()
        {
            var rec = new Recorder();
            using (var handler = new NewIprsDllHandler(rec.Ui))
            {
                var core = handler.GetCore();
                var name = Marshal.StringToHGlobalUni("Équipe 1");
                core.OnUiEvent(UiEvent.ADD_PGROUP, 0, name);
                Marshal.FreeHGlobal(name);
                var group = (Group)rec.Last("GroupAdded")[0];
                Assert.Equal("Équipe 1", group.m_name);
                Assert.Equal(CABGroupType.NORMAL, group.m_id.m_type.m_cab_type);
                Assert.Equal(GroupType.Personal, group.m_id.m_type.m_group_type);

                var contact = new Contact { m_id = 77, m_name = "Ann" };
                var ptr = Marshal.AllocHGlobal(Marshal.SizeOf(contact));
                Marshal.StructureToPtr(contact, ptr, false);
                core.OnUiEvent(UiEvent.ADD_NEW_CONTACT, 0, ptr);
                Marshal.FreeHGlobal(ptr);
                core.AddToPersonalGroup(group.m_id.m_id_num, new ulong[] { 77 });
                var added = rec.Last("ContactAddedToGroup");
                Assert.Equal(group.m_id.m_id_num, ((GroupId)added[0]).m_id_num);
                Assert.Equal(77UL, ((Contact)added[1]).m_id);
                Assert.Equal("Ann", ((Contact)added[1]).m_name);

                core.EditPGName(group.m_id.m_id_num, "Crew");
                Assert.Equal("Crew", rec.Last("GroupNameChanged")[1]);
                var members = core.GetGroupMembers(group.m_id.m_id_num, out var count);
                Assert.Equal(1, count);
                Assert.Equal("Ann", Marshal.PtrToStructure<Contact>(members).m_name);
            }
        }
    }
}
