/*
 * Each test writes or deletes the listing at Stage.StoreFile, calls buildBCDRegistry, and checks
 * the parsed store; the last test checks the StringValue lookup on the command enums.
 */
using System.IO;
using EnumHelpers;
using Xunit;
using Bcd = BcdProvider.BcdProvider;

namespace Tests
{
    public class BcdProviderTests
    {
        [Fact]
        public void BuildBcdRegistryReadsSectionsInPrintedOrder()
        {
            File.WriteAllText(Stage.StoreFile, @"Windows Boot Manager
--------------------
identifier              {bootmgr}
default                 {b}
displayorder            {legacy}
                        {b}
                        {a}
timeout                 7

Windows Boot Loader
-------------------
identifier              {a}
description             First Vista
device                  partition=C:
nointegritychecks       Yes
numproc                 2

Windows Boot Loader
-------------------
identifier              {b}
description             Second Vista
nointegritychecks       No

Windows Legacy OS Loader
------------------------
identifier              {legacy}
description             Older Windows
");
            Bcd.BCD_STORE store = new Bcd.bcdStoreManager().buildBCDRegistry();

            Assert.Equal("{b}", store.WIN_BOOT[0].DEFAULT_OS);
            Assert.Equal(7, store.WIN_BOOT[0].BOOT_TIMEOUT);
            // WIN_OS follows the displayorder list ({legacy}, {b}, {a}), not the order in which
            // the sections appear.
            Assert.Equal(new[] { "{legacy}", "{b}", "{a}" }, System.Array.ConvertAll(store.WIN_OS, os => os.identifier));
            Assert.Equal(Bcd.WIN_TYPE.WIN_TYPE_LEGACY, store.WIN_OS[0].osType);
            Assert.Equal(Bcd.WIN_TYPE.WIN_TYPE_VISTA, store.WIN_OS[2].osType);
            // {a} sits at index 2 of WIN_OS, so osPosition matches its index.
            Assert.Equal(2, store.WIN_OS[2].osPosition);
            // Only the two Windows Boot Loader sections count; OS_COUNT_OFFSET holds their WIN_OS
            // indices 1 and 2, skipping the legacy entry at 0.
            Assert.Equal(2, store.WIN_OS_INFO.OS_COUNT);
            Assert.Equal(new[] { 1, 2 }, store.WIN_OS_INFO.OS_COUNT_OFFSET);
            Assert.Equal("partition=C:", store.WIN_OS[2].device);
            // numproc stays the text "2", while nointegritychecks turns "Yes" into true and "No"
            // into false.
            Assert.Equal("2", store.WIN_OS[2].numproc);
            Assert.True(store.WIN_OS[2].nointegritychecks);
            Assert.False(store.WIN_OS[1].nointegritychecks);
            // A key missing from a section leaves its field null.
            Assert.Null(store.WIN_OS[1].numproc);
        }

        [Fact]
        public void BuildBcdRegistryGivesAnEmptyStoreWhenTheEditorFails()
        {
            // With no listing to read, the store must still hold empty arrays and a zero count
            // rather than nulls.
            File.Delete(Stage.StoreFile);
            Bcd.BCD_STORE store = new Bcd.bcdStoreManager().buildBCDRegistry();

            Assert.Empty(store.WIN_OS);
            Assert.Empty(store.WIN_BOOT);
            Assert.Equal(0, store.WIN_OS_INFO.OS_COUNT);
        }

        [Fact]
        public void GetStringValueReturnsTheAttributeTextOrNull()
        {
            Assert.Equal(" /enum", EnumExtensions.GetStringValue(Bcd.BCD_COMMANDS.LIST_ENTRIES));
            Assert.Equal(" /nt52 %d /force", Bcd.BOOT_SECT_COMMANDS.NT52_DRIVE_FORCE.GetStringValue());
            // WIN_TYPE members carry no StringValue, so the lookup returns null.
            Assert.Null(EnumExtensions.GetStringValue(Bcd.WIN_TYPE.WIN_TYPE_VISTA));
        }
    }
}
