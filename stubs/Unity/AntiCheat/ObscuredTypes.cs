// Stand-in for CodeStage Anti-Cheat Toolkit's obscured types: the value is kept XOR-masked with a random per-instance key.
using System;

namespace CodeStage.AntiCheat.ObscuredTypes
{
	/// <summary>
	/// This stub only masks the value; the real toolkit type can also report tampering to its
	/// cheating detector.
	/// </summary>
	public struct ObscuredFloat
	{
		int key;
		int hidden;

		public static implicit operator ObscuredFloat(float value)
		{
			int k = Random.Shared.Next(int.MinValue, int.MaxValue);
			return new ObscuredFloat { key = k, hidden = BitConverter.SingleToInt32Bits(value) ^ k };
		}

		public static implicit operator float(ObscuredFloat value) { return BitConverter.Int32BitsToSingle(value.hidden ^ value.key); }

		public override string ToString() { return ((float)this).ToString(); }
	}

	public struct ObscuredLong
	{
		long key;
		long hidden;

		public static implicit operator ObscuredLong(long value)
		{
			long k = Random.Shared.NextInt64(long.MinValue, long.MaxValue);
			return new ObscuredLong { key = k, hidden = value ^ k };
		}

		public static implicit operator long(ObscuredLong value) { return value.hidden ^ value.key; }

		public override string ToString() { return ((long)this).ToString(); }
	}
}
