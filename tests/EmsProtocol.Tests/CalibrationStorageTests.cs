/*
 * Checks, for each calibration storage layout listed in Storages, that its tables fit in the table
 * buffer without overlapping, that its protocol version matches the revision in its type name, and
 * that cloning copies the bytes into separate buffers. Every theory draws its storages from
 * Storages, so a layout added there is covered by all three.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Invent.Calibrations;
using Xunit;

namespace EmsProtocol.Tests
{
    public class CalibrationStorageTests
    {
        /// <summary>
        /// Each storage is wrapped in a one-element array because MemberData passes each array as
        /// the argument list of one test case.
        /// </summary>
        public static IEnumerable<object[]> Storages() => new List<ICalibrationStorage>
        {
            new CalibrationStorageEms_v41(), new CalibrationStorageEms_v42(), new CalibrationStorageEms_v43(),
            new CalibrationStorageEms_v44(), new CalibrationStorageEms_v51(), new CalibrationStorageEms_v52(),
            new CalibrationStorageEms_v53(), new CalibrationStorageEms_v54(), new CalibrationStorageEms_v59(),
            new CalibrationStorageJetronic_v40(), new CalibrationStorageJetronic_v41(),
        }.Select(s => new object[] { s });

        [Theory]
        [MemberData(nameof(Storages))]
        public void TablesLieInsideTheTableBlocksWithoutOverlap(ICalibrationStorage storage)
        {
            Assert.Equal(storage.TableBlockCount * storage.TableBlockSize, storage.TableStorage.Length);
            int end = 0;
            // Sorting by offset lets one running end suffice: each table must start at or after
            // the end of the one before it. With no tables, end stays 0 and the test passes.
            foreach (var t in storage.Tables.OrderBy(t => t.Offset))
            {
                Assert.True(t.Offset >= end, $"{t.Name} overlaps the table before it");
                end = t.Offset + t.SizeBytes;
            }
            Assert.True(end <= storage.TableStorage.Length, "the last table runs past the table blocks");
        }

        [Theory]
        [MemberData(nameof(Storages))]
        public void ProtocolVersionIsTheVersionByteOfItsRevision(ICalibrationStorage storage)
        {
            // CalibrationStorageEms_v44 is protocol 4.4, whose version byte is 0x44
            var revision = storage.GetType().Name[^2..];
            // The last two characters of the type name are read as hex, so "59" in
            // CalibrationStorageEms_v59 gives 0x59, which is 89.
            Assert.Equal(Convert.ToInt32(revision, 16), ((CalibrationStorageBase)storage).ProtocolVersion);
        }

        [Theory]
        [MemberData(nameof(Storages))]
        public void CloneCopiesTheBytesIntoBuffersOfItsOwn(ICalibrationStorage storage)
        {
            storage.ParamStorage[0][1] = 0x5A;
            storage.TableStorage[storage.TableStorage.Length - 1] = 0xA5;

            // Clone is looked up by reflection on the concrete type and invoked there.
            var clone = (ICalibrationStorage)storage.GetType().GetMethod("Clone").Invoke(storage, null);

            Assert.Equal(0x5A, clone.ParamStorage[0][1]);
            Assert.Equal(0xA5, clone.TableStorage[clone.TableStorage.Length - 1]);
            // Changing the original after cloning must leave the clone as it was. The last check
            // also expects a fresh storage's first table byte to be zero.
            storage.ParamStorage[0][1] = 0;
            storage.TableStorage[0] = 0x11;
            Assert.Equal(0x5A, clone.ParamStorage[0][1]);
            Assert.Equal(0, clone.TableStorage[0]);
        }
    }
}
