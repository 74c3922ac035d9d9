/*
 * xUnit tests of the design library's data types: serializer round trips, DataPack version lookup,
 * device trait descriptions, ProxiedException capture and text, bottom bar translucency and
 * equality, and XamlRenderInfo sizes. RoundTrip writes a value into memory with
 * DataContractSerializer and reads back a fresh copy for comparison.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;

using MonoTouch.Design;
using Xunit;

public class Tests {
	static T RoundTrip<T> (T value)
	{
		var serializer = new DataContractSerializer (typeof (T));
		using (var stream = new MemoryStream ()) {
			serializer.WriteObject (stream, value);
			// Rewinds after writing; otherwise ReadObject would start at the end of the written
			// data.
			stream.Position = 0;
			return (T) serializer.ReadObject (stream);
		}
	}

	static void Fail (string message)
	{
		throw new InvalidOperationException (message);
	}

	[Fact]
	public void CommandRequestCarriesItsPayload ()
	{
		var request = new CommandRequest<DataPackEntry> ();
		request.Payload = new DataPackEntry { Filename = "Main.storyboard", Content = new byte [] { 1, 2, 3 } };

		var back = RoundTrip (request);

		Assert.Equal ("Main.storyboard", back.Payload.Filename);
		Assert.Equal (new byte [] { 1, 2, 3 }, back.Payload.Content);
	}

	[Fact]
	public void DataPackLooksUpByVersion ()
	{
		// Version's == compares values, so this counts the entries whose version is exactly 5.0.
		Assert.Equal (2, DataPack.IosDesignerData.Count (e => e.Item1 == new Version (5, 0)));
		Assert.Single (DataPack.IosDesignerData, e => e.Item1 == new Version (6, 2));
	}

	[Fact]
	public void DeviceTraitDescribesFamilyAndResolution ()
	{
		// The expected text is the family description, a comma and space, then the resolution as
		// width, "x", height, " @", scale and "x".
		Assert.Equal ("iPhone, 640x1136 @2x", DeviceTrait.IPhoneRetina4.ToDescriptionString ());
		Assert.Equal ("iPad, 768x1024 @1x", DeviceTrait.IPadOriginal.ToDescriptionString ());
		Assert.Equal ("Apple Watch, 312x390 @2x", DeviceTrait.AppleWatch42.ToDescriptionString ());
	}

	[Fact]
	public void ProxiedExceptionCapturesAThrownException ()
	{
		ProxiedException proxied = null;
		try {
			Fail ("broken");
		} catch (Exception ex) {
			proxied = new ProxiedException (ex);
		}

		Assert.Equal ("System.InvalidOperationException", proxied.ClassName);
		Assert.Equal ("broken", proxied.Message);
		// The exception was really thrown, so frames are expected, and each frame's Details must
		// also appear in the text.
		Assert.NotEmpty (proxied.Frames);
		var text = proxied.ToString ();
		Assert.StartsWith ("System.InvalidOperationException: broken", text);
		Assert.All (proxied.Frames, frame => Assert.Contains (frame.Details, text));

		var back = RoundTrip (proxied);
		Assert.Equal (proxied.ClassName, back.ClassName);
		Assert.Equal (proxied.Message, back.Message);
		Assert.Equal (proxied.Frames.Select (f => f.Details), back.Frames.Select (f => f.Details));
	}

	[Fact]
	public void ProxiedExceptionUnwrapsReflectionAndCopesWithoutFrames ()
	{
		// Calling Fail by reflection wraps its exception in TargetInvocationException; the proxy
		// should report the inner exception's class and message.
		var ex = Assert.Throws<System.Reflection.TargetInvocationException> (
			() => typeof (Tests).GetMethod ("Fail", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static)
				.Invoke (null, new object [] { "inside" }));
		var proxied = new ProxiedException (ex);
		Assert.Equal ("System.InvalidOperationException", proxied.ClassName);
		Assert.Equal ("inside", proxied.Message);

		// Built from a message alone, the text is just a colon, a space, the message and a
		// newline, with nothing before the colon.
		Assert.Equal (": only a message" + Environment.NewLine, new ProxiedException ("only a message").ToString ());
	}

	class DerivedMetrics : SimulatedBottomBarMetrics {
	}

	[Fact]
	public void BottomBarIsTranslucentOnlyForExactYes ()
	{
		var metrics = new SimulatedBottomBarMetrics ();
		// The default counts as translucent, while both "yes" and "NO" count as not translucent.
		Assert.True (metrics.IsTranslucent);
		metrics.Translucent = "yes";
		Assert.False (metrics.IsTranslucent);
		metrics.Translucent = "NO";
		Assert.False (metrics.IsTranslucent);
	}

	[Fact]
	public void BottomBarEqualityNeedsSameTypeAndTranslucent ()
	{
		var metrics = new SimulatedBottomBarMetrics ();
		Assert.True (metrics.Equals (new SimulatedBottomBarMetrics ()));
		Assert.False (metrics.Equals (new SimulatedBottomBarMetrics { Translucent = "NO" }));
		Assert.False (metrics.Equals (null));
		// Equal Translucent values are not enough; a subclass instance must not equal a base
		// instance.
		Assert.False (new DerivedMetrics ().Equals (metrics));
	}

	[Fact]
	public void XamlRenderInfoKeepsItsSizes ()
	{
		var sizes = new [] { new SizeF (320, 480), new SizeF (768, 1024) };
		var info = new XamlRenderInfo ("<View/>", sizes, 2);
		Assert.Equal (sizes, info.Sizes);

		// Expects that writing into the returned array leaves the stored sizes unchanged.
		info.Sizes [0] = new SizeF (1, 1);
		Assert.Equal (sizes, info.Sizes);

		var back = RoundTrip (info);
		Assert.Equal ("<View/>", back.Xaml);
		Assert.Equal (sizes, back.Sizes);
		Assert.Equal (2, back.ContentScale);

		info.Sizes = new [] { new SizeF (10, 20) };
		Assert.Equal (new [] { new SizeF (10, 20) }, info.Sizes);

		// Assigning null is expected to throw, after which Sizes reads back empty rather than the
		// old array.
		Assert.Throws<NullReferenceException> (() => info.Sizes = null);
		Assert.Empty (info.Sizes);
	}
}
