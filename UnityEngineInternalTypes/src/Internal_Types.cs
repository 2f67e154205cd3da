/*
 * Each sealed class pairs a .NET type, returned by its GetSystemType override, with a constructor
 * that may store addresses of static NativeCallbacks methods into the block reached through
 * NativeHeap.data at fixed offsets. Constructing a binding is the only step here that installs
 * those addresses, so no slot holds anything from this code until the matching class has been
 * instantiated. Classes with empty constructors only report their type. Every address is cast
 * through the same function pointer shape, taking an Int64 and an Int64 pointer and returning an
 * Int64. Across all constructors the offsets form one unbroken run from 267228 to 272856 in steps
 * of 28, which gives 202 slots, and no two classes share a slot.
 */
namespace UnityEngine.Internal.Types {
	/// <summary>
	/// Owns the first 38 slots of the shared run, 267228 through 268264, filled with hov through
	/// hqg in offset order. Slot k of this class sits at 267228 + 28k; for example k = 2 gives
	/// 267284, which receives hox. TaskExtendedTypeBinding reports the same System.Type from a
	/// different slot range.
	/// </summary>
	public sealed class TaskTypeBinding : TypeInfoBase {
		/// <summary>
		/// The unsafe modifier is required both for writing through raw pointers and for taking the
		/// address of a static method with the &amp; operator. Each new instance writes the same
		/// addresses to the same offsets again, so a second construction leaves the stored values
		/// as they were. Nothing checks what a slot held before, so any value written there by
		/// other code is overwritten.
		/// </summary>
		public unsafe TaskTypeBinding() {
			// The base pointer is read once and reused for every write below. Each slot is this
			// pointer plus a constant, so how far a step of 28 actually moves depends on the
			// declared type of NativeHeap.data. The block must reach past offset 268264 by at
			// least the width of one IntPtr, or the last write lands outside it.
			var d = NativeHeap.data;
			*(System.IntPtr*)(d + 267228) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hov);
			*(System.IntPtr*)(d + 267256) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.how);
			*(System.IntPtr*)(d + 267284) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hox);
			*(System.IntPtr*)(d + 267312) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hoy);
			*(System.IntPtr*)(d + 267340) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hoz);
			*(System.IntPtr*)(d + 267368) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hpa);
			*(System.IntPtr*)(d + 267396) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hpb);
			*(System.IntPtr*)(d + 267424) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hpc);
			*(System.IntPtr*)(d + 267452) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hpd);
			*(System.IntPtr*)(d + 267480) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hpe);
			*(System.IntPtr*)(d + 267508) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hpf);
			*(System.IntPtr*)(d + 267536) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hpg);
			*(System.IntPtr*)(d + 267564) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hph);
			*(System.IntPtr*)(d + 267592) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hpi);
			*(System.IntPtr*)(d + 267620) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hpj);
			*(System.IntPtr*)(d + 267648) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hpk);
			*(System.IntPtr*)(d + 267676) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hpl);
			*(System.IntPtr*)(d + 267704) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hpm);
			*(System.IntPtr*)(d + 267732) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hpn);
			*(System.IntPtr*)(d + 267760) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hpo);
			*(System.IntPtr*)(d + 267788) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hpp);
			*(System.IntPtr*)(d + 267816) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hpq);
			*(System.IntPtr*)(d + 267844) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hpr);
			*(System.IntPtr*)(d + 267872) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hps);
			*(System.IntPtr*)(d + 267900) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hpt);
			*(System.IntPtr*)(d + 267928) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hpu);
			*(System.IntPtr*)(d + 267956) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hpv);
			*(System.IntPtr*)(d + 267984) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hpw);
			*(System.IntPtr*)(d + 268012) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hpx);
			*(System.IntPtr*)(d + 268040) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hpy);
			*(System.IntPtr*)(d + 268068) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hpz);
			*(System.IntPtr*)(d + 268096) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hqa);
			*(System.IntPtr*)(d + 268124) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hqb);
			*(System.IntPtr*)(d + 268152) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hqc);
			*(System.IntPtr*)(d + 268180) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hqd);
			*(System.IntPtr*)(d + 268208) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hqe);
			*(System.IntPtr*)(d + 268236) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hqf);
			*(System.IntPtr*)(d + 268264) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hqg);
		}
		/// <summary>
		/// Returns the non-generic Task type. Nothing in the code ties the slots written above to
		/// this value; the only link is that both live in the same class.
		/// </summary>
		public override System.Type GetSystemType() => typeof(System.Threading.Tasks.Task);
	}
}
namespace UnityEngine.Internal.Types {
	/// <summary>
	/// Describes the single-dimensional Task array type. It installs no callbacks, so creating an
	/// instance leaves NativeHeap.data untouched.
	/// </summary>
	public sealed class TaskArrayTypeBinding : TypeInfoBase {
		public TaskArrayTypeBinding() {}
		public override System.Type GetSystemType() => typeof(System.Threading.Tasks.Task[]);
	}
}
namespace UnityEngine.Internal.Types {
	/// <summary>
	/// Binding for an enum. Like every binding with an empty constructor, it exists only to answer
	/// GetSystemType.
	/// </summary>
	public sealed class TaskContinuationOptionsTypeBinding : TypeInfoBase {
		public TaskContinuationOptionsTypeBinding() {}
		public override System.Type GetSystemType() => typeof(System.Threading.Tasks.TaskContinuationOptions);
	}
}
namespace UnityEngine.Internal.Types {
	/// <summary>
	/// Another enum binding with no slots of its own; construction has no side effects.
	/// </summary>
	public sealed class TaskCreationOptionsTypeBinding : TypeInfoBase {
		public TaskCreationOptionsTypeBinding() {}
		public override System.Type GetSystemType() => typeof(System.Threading.Tasks.TaskCreationOptions);
	}
}
namespace UnityEngine.Internal.Types {
	/// <summary>
	/// Owns eight slots, 268292 through 268488, filled with hqh through hqo. The range starts
	/// exactly 28 past TaskTypeBinding's last slot (268264 + 28 = 268292), which keeps the shared
	/// run unbroken.
	/// </summary>
	public sealed class TaskFactoryTypeBinding : TypeInfoBase {
		public unsafe TaskFactoryTypeBinding() {
			// Uses the same base pointer as every other binding, so these offsets are absolute
			// within one block and not relative to this class. A change to any offset has to be
			// checked against the ranges of all the other classes.
			var d = NativeHeap.data;
			*(System.IntPtr*)(d + 268292) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hqh);
			*(System.IntPtr*)(d + 268320) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hqi);
			*(System.IntPtr*)(d + 268348) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hqj);
			*(System.IntPtr*)(d + 268376) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hqk);
			*(System.IntPtr*)(d + 268404) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hql);
			*(System.IntPtr*)(d + 268432) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hqm);
			*(System.IntPtr*)(d + 268460) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hqn);
			*(System.IntPtr*)(d + 268488) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hqo);
		}
		/// <summary>
		/// Reports the non-generic TaskFactory and not the generic TaskFactory&lt;TResult&gt;, so
		/// an equality comparison against a closed generic factory type would not match.
		/// </summary>
		public override System.Type GetSystemType() => typeof(System.Threading.Tasks.TaskFactory);
	}
}
namespace UnityEngine.Internal.Types {
	/// <summary>
	/// Owns five slots, 268516 through 268628, holding hqp through hqt. The first offset follows
	/// TaskFactoryTypeBinding's last, since 268488 + 28 = 268516.
	/// </summary>
	public sealed class TaskSchedulerTypeBinding : TypeInfoBase {
		public unsafe TaskSchedulerTypeBinding() {
			var d = NativeHeap.data;
			*(System.IntPtr*)(d + 268516) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hqp);
			*(System.IntPtr*)(d + 268544) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hqq);
			*(System.IntPtr*)(d + 268572) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hqr);
			*(System.IntPtr*)(d + 268600) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hqs);
			*(System.IntPtr*)(d + 268628) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hqt);
		}
		/// <summary>
		/// TaskScheduler is the abstract scheduler base class, so this reports the base type and
		/// not any concrete scheduler.
		/// </summary>
		public override System.Type GetSystemType() => typeof(System.Threading.Tasks.TaskScheduler);
	}
}
namespace UnityEngine.Internal.Types {
	/// <summary>
	/// Enum binding with no callbacks; GetSystemType is its only behavior.
	/// </summary>
	public sealed class TaskStatusTypeBinding : TypeInfoBase {
		public TaskStatusTypeBinding() {}
		public override System.Type GetSystemType() => typeof(System.Threading.Tasks.TaskStatus);
	}
}
namespace UnityEngine.Internal.Types {
	/// <summary>
	/// Owns ten slots, 268656 through 268908, holding hqu through hrd. The span between the first
	/// and last offsets is 252, and 252 / 28 = 9 gaps, which gives ten writes.
	/// </summary>
	public sealed class WaitHandleTypeBinding : TypeInfoBase {
		public unsafe WaitHandleTypeBinding() {
			var d = NativeHeap.data;
			*(System.IntPtr*)(d + 268656) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hqu);
			*(System.IntPtr*)(d + 268684) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hqv);
			*(System.IntPtr*)(d + 268712) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hqw);
			*(System.IntPtr*)(d + 268740) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hqx);
			*(System.IntPtr*)(d + 268768) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hqy);
			*(System.IntPtr*)(d + 268796) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hqz);
			*(System.IntPtr*)(d + 268824) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hra);
			*(System.IntPtr*)(d + 268852) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hrb);
			*(System.IntPtr*)(d + 268880) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hrc);
			*(System.IntPtr*)(d + 268908) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hrd);
		}
		/// <summary>
		/// WaitHandle is abstract, so the reported type is the common base of the wait handle
		/// classes and not one specific handle kind.
		/// </summary>
		public override System.Type GetSystemType() => typeof(System.Threading.WaitHandle);
	}
}
namespace UnityEngine.Internal.Types {
	/// <summary>
	/// Array form of WaitHandle. It writes no slots, unlike the element-type binding above it.
	/// </summary>
	public sealed class WaitHandleArrayTypeBinding : TypeInfoBase {
		public WaitHandleArrayTypeBinding() {}
		public override System.Type GetSystemType() => typeof(System.Threading.WaitHandle[]);
	}
}
namespace UnityEngine.Internal.Types {
	/// <summary>
	/// Binding for the TimeSpan struct, with no constructor work.
	/// </summary>
	public sealed class TimeSpanTypeBinding : TypeInfoBase {
		public TimeSpanTypeBinding() {}
		public override System.Type GetSystemType() => typeof(System.TimeSpan);
	}
}
namespace UnityEngine.Internal.Types {
	/// <summary>
	/// Owns thirty slots, 268936 through 269748, holding hre through hsh. This is the largest range
	/// after the two 38-slot Task bindings, and it starts at 268908 + 28.
	/// </summary>
	public sealed class TypeReferenceBinding : TypeInfoBase {
		public unsafe TypeReferenceBinding() {
			// This write loop is the longest outside the Task bindings. Inserting a slot in the
			// middle would push every later offset in this class into ValueTypeBinding's range,
			// which begins at 269776.
			var d = NativeHeap.data;
			*(System.IntPtr*)(d + 268936) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hre);
			*(System.IntPtr*)(d + 268964) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hrf);
			*(System.IntPtr*)(d + 268992) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hrg);
			*(System.IntPtr*)(d + 269020) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hrh);
			*(System.IntPtr*)(d + 269048) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hri);
			*(System.IntPtr*)(d + 269076) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hrj);
			*(System.IntPtr*)(d + 269104) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hrk);
			*(System.IntPtr*)(d + 269132) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hrl);
			*(System.IntPtr*)(d + 269160) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hrm);
			*(System.IntPtr*)(d + 269188) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hrn);
			*(System.IntPtr*)(d + 269216) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hro);
			*(System.IntPtr*)(d + 269244) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hrp);
			*(System.IntPtr*)(d + 269272) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hrq);
			*(System.IntPtr*)(d + 269300) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hrr);
			*(System.IntPtr*)(d + 269328) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hrs);
			*(System.IntPtr*)(d + 269356) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hrt);
			*(System.IntPtr*)(d + 269384) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hru);
			*(System.IntPtr*)(d + 269412) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hrv);
			*(System.IntPtr*)(d + 269440) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hrw);
			*(System.IntPtr*)(d + 269468) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hrx);
			*(System.IntPtr*)(d + 269496) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hry);
			*(System.IntPtr*)(d + 269524) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hrz);
			*(System.IntPtr*)(d + 269552) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hsa);
			*(System.IntPtr*)(d + 269580) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hsb);
			*(System.IntPtr*)(d + 269608) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hsc);
			*(System.IntPtr*)(d + 269636) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hsd);
			*(System.IntPtr*)(d + 269664) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hse);
			*(System.IntPtr*)(d + 269692) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hsf);
			*(System.IntPtr*)(d + 269720) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hsg);
			*(System.IntPtr*)(d + 269748) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hsh);
		}
		/// <summary>
		/// Returns the Type of System.Type itself, so this binding describes the reflection type
		/// object and not whatever type that object might represent.
		/// </summary>
		public override System.Type GetSystemType() => typeof(System.Type);
	}
}
namespace UnityEngine.Internal.Types {
	/// <summary>
	/// Array of System.Type. It installs nothing, so constructing it is free of side effects.
	/// </summary>
	public sealed class TypeArrayBinding : TypeInfoBase {
		public TypeArrayBinding() {}
		public override System.Type GetSystemType() => typeof(System.Type[]);
	}
}
namespace UnityEngine.Internal.Types {
	/// <summary>
	/// Maps to the 16-bit unsigned integer type. No callbacks are involved.
	/// </summary>
	public sealed class UShortTypeBinding : TypeInfoBase {
		public UShortTypeBinding() {}
		public override System.Type GetSystemType() => typeof(System.UInt16);
	}
}
namespace UnityEngine.Internal.Types {
	/// <summary>
	/// Maps to the 32-bit unsigned integer type. Like the other primitive bindings, it has no
	/// constructor work.
	/// </summary>
	public sealed class UIntTypeBinding : TypeInfoBase {
		public UIntTypeBinding() {}
		public override System.Type GetSystemType() => typeof(System.UInt32);
	}
}
namespace UnityEngine.Internal.Types {
	/// <summary>
	/// Owns three slots at 269776, 269804 and 269832, holding hsi, hsj and hsk in that order.
	/// </summary>
	public sealed class ValueTypeBinding : TypeInfoBase {
		public unsafe ValueTypeBinding() {
			var d = NativeHeap.data;
			*(System.IntPtr*)(d + 269776) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hsi);
			*(System.IntPtr*)(d + 269804) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hsj);
			*(System.IntPtr*)(d + 269832) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hsk);
		}
		/// <summary>
		/// System.ValueType is the base class of structs, so this reports that base and not any
		/// particular struct type.
		/// </summary>
		public override System.Type GetSystemType() => typeof(System.ValueType);
	}
}
namespace UnityEngine.Internal.Types {
	/// <summary>
	/// Owns seventeen slots, 269860 through 270308, holding hsl through htb. The span is 448, and
	/// 448 / 28 = 16 gaps.
	/// </summary>
	public sealed class VersionTypeBinding : TypeInfoBase {
		public unsafe VersionTypeBinding() {
			var d = NativeHeap.data;
			*(System.IntPtr*)(d + 269860) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hsl);
			*(System.IntPtr*)(d + 269888) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hsm);
			*(System.IntPtr*)(d + 269916) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hsn);
			*(System.IntPtr*)(d + 269944) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hso);
			*(System.IntPtr*)(d + 269972) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hsp);
			*(System.IntPtr*)(d + 270000) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hsq);
			*(System.IntPtr*)(d + 270028) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hsr);
			*(System.IntPtr*)(d + 270056) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hss);
			*(System.IntPtr*)(d + 270084) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hst);
			*(System.IntPtr*)(d + 270112) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hsu);
			*(System.IntPtr*)(d + 270140) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hsv);
			*(System.IntPtr*)(d + 270168) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hsw);
			*(System.IntPtr*)(d + 270196) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hsx);
			*(System.IntPtr*)(d + 270224) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hsy);
			*(System.IntPtr*)(d + 270252) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hsz);
			*(System.IntPtr*)(d + 270280) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hta);
			*(System.IntPtr*)(d + 270308) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.htb);
		}
		/// <summary>
		/// Reports System.Version, the same type VersionDescriptorTypeBinding reports. The two
		/// classes differ only in which slots and callbacks their constructors install.
		/// </summary>
		public override System.Type GetSystemType() => typeof(System.Version);
	}
}
namespace UnityEngine.Internal.Types {
	/// <summary>
	/// The only binding here whose GetSystemType uses a block body; the result is the same as the
	/// expression-bodied form.
	/// </summary>
	public sealed class VoidTypeBinding : TypeInfoBase {
		public VoidTypeBinding() {}
		public override System.Type GetSystemType() {
			// typeof(void) yields a valid Type object even though no value of that type can exist,
			// so callers receive a non-null Type here.
			return typeof(void);
		}
	}
}
namespace UnityEngine.Internal.Types {
	/// <summary>
	/// Owns three slots at 270336, 270364 and 270392, holding htc, htd and hte. The range starts
	/// just past VersionTypeBinding's last slot at 270308.
	/// </summary>
	public sealed class ObjectStackTypeBinding : TypeInfoBase {
		public unsafe ObjectStackTypeBinding() {
			var d = NativeHeap.data;
			*(System.IntPtr*)(d + 270336) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.htc);
			*(System.IntPtr*)(d + 270364) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.htd);
			*(System.IntPtr*)(d + 270392) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hte);
		}
		/// <summary>
		/// The type is the generic Stack closed over object. typeof(Stack&lt;object&gt;) differs
		/// from a Stack closed over any other element type, so only this exact construction
		/// matches.
		/// </summary>
		public override System.Type GetSystemType() => typeof(System.Collections.Generic.Stack<System.Object>);
	}
}
namespace UnityEngine.Internal.Types {
	/// <summary>
	/// Owns eighteen slots, 270420 through 270896, holding htf through htw. The span is 476, and
	/// 476 / 28 = 17 gaps.
	/// </summary>
	public sealed class StreamTypeBinding : TypeInfoBase {
		public unsafe StreamTypeBinding() {
			// Same base pointer as the other bindings. The last write here at 270896 is
			// immediately followed by DictionaryTypeBinding's first slot at 270924.
			var d = NativeHeap.data;
			*(System.IntPtr*)(d + 270420) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.htf);
			*(System.IntPtr*)(d + 270448) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.htg);
			*(System.IntPtr*)(d + 270476) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hth);
			*(System.IntPtr*)(d + 270504) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hti);
			*(System.IntPtr*)(d + 270532) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.htj);
			*(System.IntPtr*)(d + 270560) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.htk);
			*(System.IntPtr*)(d + 270588) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.htl);
			*(System.IntPtr*)(d + 270616) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.htm);
			*(System.IntPtr*)(d + 270644) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.htn);
			*(System.IntPtr*)(d + 270672) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hto);
			*(System.IntPtr*)(d + 270700) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.htp);
			*(System.IntPtr*)(d + 270728) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.htq);
			*(System.IntPtr*)(d + 270756) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.htr);
			*(System.IntPtr*)(d + 270784) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hts);
			*(System.IntPtr*)(d + 270812) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.htt);
			*(System.IntPtr*)(d + 270840) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.htu);
			*(System.IntPtr*)(d + 270868) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.htv);
			*(System.IntPtr*)(d + 270896) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.htw);
		}
		/// <summary>
		/// System.IO.Stream is abstract, so this reports the base stream type and not a file or
		/// memory stream.
		/// </summary>
		public override System.Type GetSystemType() => typeof(System.IO.Stream);
	}
}
namespace UnityEngine.Internal.Types {
	/// <summary>
	/// Binding for a reflection flags enum. It installs no callbacks.
	/// </summary>
	public sealed class CallingConventionsTypeBinding : TypeInfoBase {
		public CallingConventionsTypeBinding() {}
		public override System.Type GetSystemType() => typeof(System.Reflection.CallingConventions);
	}
}
namespace UnityEngine.Internal.Types {
	/// <summary>
	/// Reflection attribute enum binding. The constructor is empty, so this class only reports its
	/// type.
	/// </summary>
	public sealed class MethodAttributesTypeBinding : TypeInfoBase {
		public MethodAttributesTypeBinding() {}
		public override System.Type GetSystemType() => typeof(System.Reflection.MethodAttributes);
	}
}
namespace UnityEngine.Internal.Types {
	/// <summary>
	/// Same pattern as the other attribute enum bindings: no slots, one type.
	/// </summary>
	public sealed class MethodImplAttributesTypeBinding : TypeInfoBase {
		public MethodImplAttributesTypeBinding() {}
		public override System.Type GetSystemType() => typeof(System.Reflection.MethodImplAttributes);
	}
}
namespace UnityEngine.Internal.Types {
	/// <summary>
	/// Flags enum for parameter attributes. It reports its type and nothing else.
	/// </summary>
	public sealed class ParameterAttributesTypeBinding : TypeInfoBase {
		public ParameterAttributesTypeBinding() {}
		public override System.Type GetSystemType() => typeof(System.Reflection.ParameterAttributes);
	}
}
namespace UnityEngine.Internal.Types {
	/// <summary>
	/// Reports the parameterless Action delegate, not any of the generic Action&lt;T&gt; forms.
	/// </summary>
	public sealed class ActionTypeBinding : TypeInfoBase {
		public ActionTypeBinding() {}
		public override System.Type GetSystemType() => typeof(System.Action);
	}
}
namespace UnityEngine.Internal.Types {
	/// <summary>
	/// Owns eleven slots, 270924 through 271204, holding htx through huh. The span is 280, and 280
	/// / 28 = 10 gaps.
	/// </summary>
	public sealed class DictionaryTypeBinding : TypeInfoBase {
		public unsafe DictionaryTypeBinding() {
			var d = NativeHeap.data;
			*(System.IntPtr*)(d + 270924) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.htx);
			*(System.IntPtr*)(d + 270952) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hty);
			*(System.IntPtr*)(d + 270980) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.htz);
			*(System.IntPtr*)(d + 271008) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hua);
			*(System.IntPtr*)(d + 271036) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hub);
			*(System.IntPtr*)(d + 271064) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.huc);
			*(System.IntPtr*)(d + 271092) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hud);
			*(System.IntPtr*)(d + 271120) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hue);
			*(System.IntPtr*)(d + 271148) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.huf);
			*(System.IntPtr*)(d + 271176) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hug);
			*(System.IntPtr*)(d + 271204) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.huh);
		}
		/// <summary>
		/// Returns the non-generic IDictionary interface and not a concrete dictionary class. A
		/// generic Dictionary instance satisfies it through the interface, but its own Type is not
		/// equal to this one.
		/// </summary>
		public override System.Type GetSystemType() => typeof(System.Collections.IDictionary);
	}
}
namespace UnityEngine.Internal.Types {
	/// <summary>
	/// DateTime struct binding with an empty constructor.
	/// </summary>
	public sealed class DateTimeTypeBinding : TypeInfoBase {
		public DateTimeTypeBinding() {}
		public override System.Type GetSystemType() => typeof(System.DateTime);
	}
}
namespace UnityEngine.Internal.Types {
	/// <summary>
	/// EventArgs base class binding; it writes no slots.
	/// </summary>
	public sealed class EventArgsTypeBinding : TypeInfoBase {
		public EventArgsTypeBinding() {}
		public override System.Type GetSystemType() => typeof(System.EventArgs);
	}
}
namespace UnityEngine.Internal.Types {
	/// <summary>
	/// Reports the non-generic EventHandler delegate and not EventHandler&lt;TEventArgs&gt;.
	/// </summary>
	public sealed class EventHandlerTypeBinding : TypeInfoBase {
		public EventHandlerTypeBinding() {}
		public override System.Type GetSystemType() => typeof(System.EventHandler);
	}
}
namespace UnityEngine.Internal.Types {
	/// <summary>
	/// Owns four slots, 271232 through 271316, holding hui, huj, huk and hul. The first offset is
	/// 271204 + 28.
	/// </summary>
	public sealed class AsyncResultTypeBinding : TypeInfoBase {
		public unsafe AsyncResultTypeBinding() {
			var d = NativeHeap.data;
			*(System.IntPtr*)(d + 271232) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hui);
			*(System.IntPtr*)(d + 271260) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.huj);
			*(System.IntPtr*)(d + 271288) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.huk);
			*(System.IntPtr*)(d + 271316) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hul);
		}
		/// <summary>
		/// Reports the IAsyncResult interface, so the type describes a contract that many classes
		/// can implement and not one class.
		/// </summary>
		public override System.Type GetSystemType() => typeof(System.IAsyncResult);
	}
}
namespace UnityEngine.Internal.Types {
	/// <summary>
	/// Flags enum from reflection. It reports its type only.
	/// </summary>
	public sealed class AssemblyNameFlagsTypeBinding : TypeInfoBase {
		public AssemblyNameFlagsTypeBinding() {}
		public override System.Type GetSystemType() => typeof(System.Reflection.AssemblyNameFlags);
	}
}
namespace UnityEngine.Internal.Types {
	/// <summary>
	/// RuntimeMethodHandle is a struct, so this binding covers that value type and writes no
	/// callbacks.
	/// </summary>
	public sealed class RuntimeMethodHandleTypeBinding : TypeInfoBase {
		public RuntimeMethodHandleTypeBinding() {}
		public override System.Type GetSystemType() => typeof(System.RuntimeMethodHandle);
	}
}
namespace UnityEngine.Internal.Types {
	/// <summary>
	/// Owns seventeen slots, 271344 through 271792, holding hum through hvc. That count equals
	/// VersionTypeBinding's, but the offsets and callbacks are all distinct from it.
	/// </summary>
	public sealed class VersionDescriptorTypeBinding : TypeInfoBase {
		public unsafe VersionDescriptorTypeBinding() {
			// Because this class and VersionTypeBinding report the same System.Type, GetSystemType
			// alone cannot tell which of the two constructors filled a given range.
			var d = NativeHeap.data;
			*(System.IntPtr*)(d + 271344) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hum);
			*(System.IntPtr*)(d + 271372) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hun);
			*(System.IntPtr*)(d + 271400) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.huo);
			*(System.IntPtr*)(d + 271428) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hup);
			*(System.IntPtr*)(d + 271456) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.huq);
			*(System.IntPtr*)(d + 271484) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hur);
			*(System.IntPtr*)(d + 271512) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hus);
			*(System.IntPtr*)(d + 271540) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hut);
			*(System.IntPtr*)(d + 271568) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.huu);
			*(System.IntPtr*)(d + 271596) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.huv);
			*(System.IntPtr*)(d + 271624) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.huw);
			*(System.IntPtr*)(d + 271652) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hux);
			*(System.IntPtr*)(d + 271680) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.huy);
			*(System.IntPtr*)(d + 271708) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.huz);
			*(System.IntPtr*)(d + 271736) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hva);
			*(System.IntPtr*)(d + 271764) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hvb);
			*(System.IntPtr*)(d + 271792) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hvc);
		}
		/// <summary>
		/// Returns System.Version, identical to VersionTypeBinding's result.
		/// </summary>
		public override System.Type GetSystemType() => typeof(System.Version);
	}
}
namespace UnityEngine.Internal.Types {
	/// <summary>
	/// Owns the last 38 slots of the run, 271820 through 272856, holding hvd through hwo. It ends
	/// the shared range, so 272856 is the highest offset written by any binding in this file.
	/// </summary>
	public sealed class TaskExtendedTypeBinding : TypeInfoBase {
		public unsafe TaskExtendedTypeBinding() {
			// The last write below lands at 272856, so the block must extend at least one IntPtr
			// width beyond that offset for every write in this class to stay inside it.
			var d = NativeHeap.data;
			*(System.IntPtr*)(d + 271820) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hvd);
			*(System.IntPtr*)(d + 271848) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hve);
			*(System.IntPtr*)(d + 271876) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hvf);
			*(System.IntPtr*)(d + 271904) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hvg);
			*(System.IntPtr*)(d + 271932) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hvh);
			*(System.IntPtr*)(d + 271960) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hvi);
			*(System.IntPtr*)(d + 271988) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hvj);
			*(System.IntPtr*)(d + 272016) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hvk);
			*(System.IntPtr*)(d + 272044) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hvl);
			*(System.IntPtr*)(d + 272072) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hvm);
			*(System.IntPtr*)(d + 272100) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hvn);
			*(System.IntPtr*)(d + 272128) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hvo);
			*(System.IntPtr*)(d + 272156) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hvp);
			*(System.IntPtr*)(d + 272184) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hvq);
			*(System.IntPtr*)(d + 272212) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hvr);
			*(System.IntPtr*)(d + 272240) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hvs);
			*(System.IntPtr*)(d + 272268) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hvt);
			*(System.IntPtr*)(d + 272296) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hvu);
			*(System.IntPtr*)(d + 272324) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hvv);
			*(System.IntPtr*)(d + 272352) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hvw);
			*(System.IntPtr*)(d + 272380) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hvx);
			*(System.IntPtr*)(d + 272408) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hvy);
			*(System.IntPtr*)(d + 272436) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hvz);
			*(System.IntPtr*)(d + 272464) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hwa);
			*(System.IntPtr*)(d + 272492) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hwb);
			*(System.IntPtr*)(d + 272520) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hwc);
			*(System.IntPtr*)(d + 272548) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hwd);
			*(System.IntPtr*)(d + 272576) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hwe);
			*(System.IntPtr*)(d + 272604) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hwf);
			*(System.IntPtr*)(d + 272632) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hwg);
			*(System.IntPtr*)(d + 272660) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hwh);
			*(System.IntPtr*)(d + 272688) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hwi);
			*(System.IntPtr*)(d + 272716) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hwj);
			*(System.IntPtr*)(d + 272744) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hwk);
			*(System.IntPtr*)(d + 272772) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hwl);
			*(System.IntPtr*)(d + 272800) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hwm);
			*(System.IntPtr*)(d + 272828) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hwn);
			*(System.IntPtr*)(d + 272856) = (System.IntPtr)(delegate*<System.Int64,System.Int64*,System.Int64>)(&NativeCallbacks.hwo);
		}
		/// <summary>
		/// Reports the same Task type as TaskTypeBinding. The two classes install separate sets of
		/// 38 callbacks each, and the type alone does not indicate which set belongs to which
		/// class.
		/// </summary>
		public override System.Type GetSystemType() => typeof(System.Threading.Tasks.Task);
	}
}
