/*
 * Cuts complete frames out of the TCP byte stream for TouchSocket. A frame is two fixed header
 * bytes, then a ten-byte order block whose last two bytes give the body length, then the body.
 * Filter returns Cache to wait for more bytes, GoOn when a header byte does not match, or fills a
 * CkRequestInfo and returns Success.
 */
using System;
using System.Collections.Generic;
using TouchSocket.Core;
using SdkApi.Share.Comm.CustomConvert;

namespace SdkApi.Modules.Zenrivan.C001.Device
{
    internal class CkCustomDataHandlingAdapter : CustomDataHandlingAdapter<CkRequestInfo>
    {
        protected override FilterResult Filter(in ByteBlock byteBlock, bool beCached, ref CkRequestInfo request, ref int tempCapacity)
        {
            // Fourteen is the smallest possible frame: 2 header bytes, 10 order bytes and 2 body
            // bytes when the declared length is zero.
            if (byteBlock.CanReadLen < 14)
            {//数据不够读取到封包大小，告诉框架，数据不够，我需要更多的数据。
                return FilterResult.Cache;
            }

            //记录当前位置，用于校验失败后重置Pos
            int oldPos = byteBlock.Pos;

            //创建发送对象，用于缓存收取到的数据
            CkRequestInfo requestInfo = new CkRequestInfo();
            //开始读取头部2个字节

            byteBlock.Read(out byte[] headerBytes1, 1);
            if (headerBytes1[0] != 0x16)
            {//头不匹配，此时可以直接告诉框架，需要对整个包进行重置。
                return FilterResult.GoOn;
            }
            byteBlock.Read(out byte[] headerBytes2, 1);
            if (headerBytes2[0] != 0x98)
            {//头不匹配，此时可以直接告诉框架，需要对整个包进行重置。
                return FilterResult.GoOn;
            }


            byte[] headerBytes = new byte[]{ headerBytes1[0], headerBytes2[0] };//缓存获取到的头
            //再读取Order 10个字节
            byteBlock.Read(out byte[] orderBytes, 10);
            //获取数据长度
            byte[] dataLenByte = new byte[]{ orderBytes[8], orderBytes[9] };
            UInt16 dataLen = DataConverts.Bytes2Ushort(dataLenByte);
            // Two bytes beyond the declared length are read as body, so a declared 6 means 8 body
            // bytes and a 20-byte frame. The sum is a UInt16, so a declared 0xFFFF wraps to 1
            // under default unchecked arithmetic.
            dataLen+=2;
            // Rewinding to oldPos before returning Cache lets the next call parse the header again
            // from the start once more bytes arrive.
            if (dataLen > byteBlock.CanReadLen)
            {//如果可读数据小于数据长度，则需要更多数据
                //重置Pos
                byteBlock.Pos = oldPos;
                //告诉框架，数据不够，我需要更多的数据。
                return FilterResult.Cache;
            }

            //读取剩余数据
            byteBlock.Read(out byte[] dataBytes, dataLen);
            //记录所有收到的数据，用于说明这个类 的 默认序列化
            requestInfo.Header = headerBytes;
            requestInfo.Order = orderBytes;
            requestInfo.Body = dataBytes;

            //此为必须项，可返还接收到的数据。
            requestInfo.Frame.AddRange(headerBytes);
            requestInfo.Frame.AddRange(orderBytes);
            requestInfo.Frame.AddRange(dataBytes);
            request = requestInfo;//此为必须项，当解析到正确的数据后，应将具体数据赋值。
            return FilterResult.Success;//告诉框架，我已成功解析出一个完整对象，请将多余的数据回退。
        }
    }
}
