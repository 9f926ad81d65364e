/*
 * Collects bytes in the order they are added. addBytes appends a whole array and returns the same
 * instance so calls can chain. toBytes copies the contents into a new array on each call.
 */
using System.Collections.Generic;

namespace ClassLibrary.SynevexSign
{
	/// <summary>
	/// 提供一系列的静态方法用于字节, 数组与网络序的操作.
	/// </summary>
    public class ByteGroup {
	     private List<byte> byteContainer = new List<byte>();

	    public byte[] toBytes() {
	        byte[] bytes = new byte[byteContainer.Count];
	        for (int i = 0; i < byteContainer.Count; i++) {
	            bytes[i] = byteContainer[i];
	        }
	        return bytes;
	    }

	    public ByteGroup addBytes(byte[] bytes) {
	        foreach (byte b in bytes) {
	            byteContainer.Add(b);
	        }
	        return this;
	    }

	    public int size() {
	        return byteContainer.Count;
	    }
	}
}
