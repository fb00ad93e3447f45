/*
 * Builds the list of editable Jetronic v4 parameters from a calibration storage. Every item is
 * bound to the parameter buffer at index 0, which holds the bytes of ParamStruct, and names one
 * field of that struct. Each item falls under the grp label that is current when its Add runs. Two
 * items are added only on newer firmware, so the list depends on the EcuInfo passed in, and the
 * storage must already hold its parameter buffers.
 */
using System;
using JetronicProtocol_v40;
using static Invent.CalibrationStorageItem;
using ElroRio.Locale;
using Invent.Protocol;

using static Invent.Calibrations.ParamListBase;

namespace Invent
{
	namespace Calibrations
	{
		//Jetronic_v4
		public class ParamListJetronic_v4 : ParamListBase
		{
			public ParamListJetronic_v4(Invent.Protocol.EcuInfo EcuInfo, ICalibrationStorage cal)
			{
				// ID_PARAM1 is 0, the Param1raw buffer, which both Jetronic storages size from the
				// JetronicProtocol_v40 ParamStruct that this file also uses, so its fields fall
				// inside the buffer.
				var storage = cal.ParamStorage[(int)Params_ID.ID_PARAM1];
				string grp = Lang.Main;
				// Items built with a quoted, comma-separated string offer a fixed set of choices,
				// and the string gives their labels in order.
				Add(new ParamItem(grp, storage, Field<ParamStruct>(nameof(ParamStruct.BasePreset)), @"'Custom engine settings','Audi 5cyl KE-Jet (AAR,NF,NG,RT,PS)','Audi 5cyl K-Jet (KZ,KP)','Audi 5cyl Turbo (MC)','Audi 4cyl KE-Jet (8V/16V)','Mercedes 4cyl M102','Mercedes 6cyl M103'"));
				// Min, Max, Default and Increment set the allowed input, here 4000 to 8000 in
				// steps of 100, with 6000 as the default.
				Add(new ParamItem(grp, storage, Param.Type.uint16, Field<ParamStruct>(nameof(ParamStruct.RpmLimit))) { Label = Lang.RPMLimit, Min = 4000, Max = 8000, Default = 6000, Increment = 100 });
				// The field is a single byte (uint8), while the range 1 to 8 is given with a Mult
				// and an Increment of 0.1.
				Add(new ParamItem(grp, storage, Param.Type.uint8, Field<ParamStruct>(nameof(ParamStruct.EngineDisplacement))) { Label = Lang.EngineDisplacement, Min = 1, Max = 8, Default = 2, Precision = 1, Mult = 0.1, Increment = 0.1 });

				grp = Lang.Injectors;
				Add(new ParamItem(grp, storage, Field<ParamStruct>(nameof(ParamStruct.InjSelect)), @"'Custom injector settings','Siemens 20734','Bosch 107','Bosch 036','Bosch 017','Siemens ZMZ6354','Bosch 502','Bosch 038'"));

				// Several items share the Option field, and each one toggles the single bit chosen
				// by Bit. OffLabel and OnLabel name the two states, so a clear FuelPressure4bar
				// bit reads "3 bar" and a set one reads "4 bar".
				Add(new ParamItem(grp, storage, Field<ParamStruct>(nameof(ParamStruct.Option)), Bit(OptionStruct.FuelPressure4bar)) { Label = Lang.FuelPressure, OffLabel = "3 bar", OnLabel = "4 bar" });
				Add(new ParamItem(grp, storage, Field<ParamStruct>(nameof(ParamStruct.Option)), Bit(OptionStruct.FixedFuelPressure)) { Label = Lang.FPRType, OffLabel = Lang.FPRType_Vacuum, OnLabel = Lang.FPRType_Fixed });

				grp = Lang.Mixture;
				Add(new ParamItem(grp, storage, Field<ParamStruct>(nameof(ParamStruct.Option)), Bit(OptionStruct.AfrControl)) { Label = Lang.LambdaControl });
				Add(new ParamItem(grp, storage, Field<ParamStruct>(nameof(ParamStruct.Option)), Bit(OptionStruct.LambdaAdaptation)) { Label = Lang.LambdaAdaptation });
				// int8 fields are signed, so these corrections can go below zero, down to -100.
				Add(new ParamItem(grp, storage, Param.Type.int8, Field<ParamStruct>(nameof(ParamStruct.InjAdd))) { Label = Lang.FuelCorrAtIdle, Min = -100, Max = 100 });
				Add(new ParamItem(grp, storage, Param.Type.int8, Field<ParamStruct>(nameof(ParamStruct.InjMultCorr))) { Label = Lang.FuelCorrAtLoad, Min = -100, Max = 100 });
				grp = Lang.EXTInputFunction;
				Add(new ParamItem(grp, storage, Field<ParamStruct>(nameof(ParamStruct.Option)), Bit(OptionStruct.LpgModeByExt)) { Label = Lang.ActivateLPGMode });
				Add(new ParamItem(grp, storage, Field<ParamStruct>(nameof(ParamStruct.Option)), Bit(OptionStruct.LpgModeInjOff)) { Label = Lang.TurnOffInjection });

				grp = Lang.IgnitionControl;
				Add(new ParamItem(grp, storage, Field<ParamStruct>(nameof(ParamStruct.Option2)), Bit(OptionStruct2.IgnitionControl)) { Label = Lang.Enable });
				// Here the labels are swapped from what the bit name might suggest: a set
				// IgnitionSignalInversion bit shows as "0v" and a clear one as "5v".
				Add(new ParamItem(grp, storage, Field<ParamStruct>(nameof(ParamStruct.Option2)), Bit(OptionStruct2.IgnitionSignalInversion)) { Label = Lang.ActiveLevel, OffLabel = "5v", OnLabel = "0v" });

				grp = Lang.EngineStart;
				Add(new ParamItem(grp, storage, Param.Type.int8, Field<ParamStruct>(nameof(ParamStruct.CrankInjCorr))) { Label = Lang.StartFuelCorrAtHot, Min = -50, Max = 50 });
				Add(new ParamItem(grp, storage, Param.Type.uint8, Field<ParamStruct>(nameof(ParamStruct.CrankColdEnrich))) { Label = Lang.StartColdEnrichment, Min = 0, Max = 255 });
				Add(new ParamItem(grp, storage, Param.Type.uint8, Field<ParamStruct>(nameof(ParamStruct.AfterStartEnrich))) { Label = Lang.AfterStartEnrichment, Min = 0, Max = 255 });
				// Increment is set to the same factor as Mult, Mult.UInt8ToPercent, in this item
				// and in the other idle position items below.
				Add(new ParamItem(grp, storage, Param.Type.uint8, Field<ParamStruct>(nameof(ParamStruct.IdleStartPos))) { Label = Lang.IdlePosition, Min = 0, Max = 100, Mult = Mult.UInt8ToPercent, Increment = Mult.UInt8ToPercent, Precision = 1 });
				Add(new ParamItem(grp, storage, Param.Type.uint8, Field<ParamStruct>(nameof(ParamStruct.IdleStartPosColdAdd))) { Label = Lang.IdlePositionAddAtCold, Min = 0, Max = 50, Mult = Mult.UInt8ToPercent, Increment = Mult.UInt8ToPercent, Precision = 1 });

				grp = Lang.Idle;
				Add(new ParamItem(grp, storage, Param.Type.uint8, Field<ParamStruct>(nameof(ParamStruct.IdleManualPos))) { Label = Lang.IdleManualPosition, Min = 0, Max = 100, Mult = Mult.UInt8ToPercent, Increment = Mult.UInt8ToPercent, Precision = 1 });
				Add(new ParamItem(grp, storage, Param.Type.uint8, Field<ParamStruct>(nameof(ParamStruct.IdleAfterStartPosAdd0))) { Label = Lang.IdleAddAfterStartAtCold, Min = 0, Max = 100, Mult = Mult.UInt8ToPercent, Increment = Mult.UInt8ToPercent, Precision = 1 });
				Add(new ParamItem(grp, storage, Param.Type.uint8, Field<ParamStruct>(nameof(ParamStruct.IdleAfterStartPosAdd60))) { Label = Lang.IdleAddAfterStartAtHot, Min = 0, Max = 100, Mult = Mult.UInt8ToPercent, Increment = Mult.UInt8ToPercent, Precision = 1 });
				Add(new ParamItem(grp, storage, Param.Type.uint8, Field<ParamStruct>(nameof(ParamStruct.IdleMinPos0))) { Label = Lang.IdleMinPosAtCold, Min = 0, Max = 100, Mult = Mult.UInt8ToPercent, Increment = Mult.UInt8ToPercent, Precision = 1 });
				Add(new ParamItem(grp, storage, Param.Type.uint8, Field<ParamStruct>(nameof(ParamStruct.IdleMinPos60))) { Label = Lang.IdleMinPosAtHot, Min = 0, Max = 100, Mult = Mult.UInt8ToPercent, Increment = Mult.UInt8ToPercent, Precision = 1 });
				// Versions compare by major, minor and then build. Firmware 4.0.17 fails this
				// check but passes the 4.0.17 one below, while a version given as 4.0 with no
				// build compares lower than both, so neither item is added.
				if (EcuInfo.FwVersion >= new Version(4, 0, 18))
					Add(new ParamItem(grp, storage, Param.Type.uint8, Field<ParamStruct>(nameof(ParamStruct.IdleMinPosAddHotAir))) { Label = Lang.IdleMinPosAddHotAir, Min = 0, Max = 100, Mult = Mult.UInt8ToPercent, Increment = Mult.UInt8ToPercent, Precision = 1 });
				Add(new ParamItem(grp, storage, Param.Type.uint8, Field<ParamStruct>(nameof(ParamStruct.IdlePickupAddRpm))) { Label = Lang.IdlePickupAddRpm, Min = 50, Max = 250, Increment = 10 });
				Add(new ParamItem(grp, storage, Param.Type.uint8, Field<ParamStruct>(nameof(ParamStruct.IdlePickupAddPos))) { Label = Lang.IdlePickupAddPos, Min = 0, Max = 10, Mult = Mult.UInt8ToPercent, Increment = Mult.UInt8ToPercent, Precision = 1 });
				// A one-byte field that covers 0 to 10 with a Mult and an Increment of 0.1, like
				// the displacement above.
				Add(new ParamItem(grp, storage, Param.Type.uint8, Field<ParamStruct>(nameof(ParamStruct.PhhDelay))) { Label = Lang.IdleCutoffDelay, Min = 0, Max = 10, Mult = 0.1, Increment = 0.1, Precision = 1 });
				if (EcuInfo.FwVersion >= new Version(4, 0, 17))
					Add(new ParamItem(grp, storage, Param.Type.uint8, Field<ParamStruct>(nameof(ParamStruct.IdleEngineBrakingReduction))) { Label = Lang.IdleEngineBrakingReduction, Min = 0, Max = 20, Mult = Mult.UInt8ToPercent, Increment = Mult.UInt8ToPercent, Precision = 1 });


				grp = Lang.CLT;
				// CLT and IAT each get a preset choice plus a pullup bit in Option2, the same
				// field that holds the ignition bits.
				Add(new ParamItem(grp, storage, Field<ParamStruct>(nameof(ParamStruct.CltSelect)), @"'Manual','Liscar','InventV1','Jetronic','Motronic','MC1 Turbo'") { Label = Lang.Preset });
				Add(new ParamItem(grp, storage, Field<ParamStruct>(nameof(ParamStruct.Option2)), Bit(OptionStruct2.CltPullup)) { Label = Lang.Pullup });

				grp = Lang.IAT;
				Add(new ParamItem(grp, storage, Field<ParamStruct>(nameof(ParamStruct.IatSelect)), @"'Manual','Liscar VAZ','Invent VAZ','Invent','MC1 Turbo'") { Label = Lang.Preset });
				Add(new ParamItem(grp, storage, Field<ParamStruct>(nameof(ParamStruct.Option2)), Bit(OptionStruct2.IatPullup)) { Label = Lang.Pullup });
				Add(new ParamItem(grp, storage, Field<ParamStruct>(nameof(ParamStruct.Option2)), Bit(OptionStruct2.IatHeatingCompensation)) { Label = Lang.IatHeatingCompensation });
			}
		}
	}
}
