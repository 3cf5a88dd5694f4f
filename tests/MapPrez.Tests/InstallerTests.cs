// Installer custom action (Install, Uninstall) on real registry keys (Mono keeps them in files).
using System;
using System.Collections;
using System.Collections.Generic;
using Microsoft.Win32;
using Xunit;

namespace MapPrez.Tests
{
	/// <summary>
	/// Each test gets a fresh instance, so the constructor and Dispose bracket every test: the
	/// constructor wipes leftovers and Dispose removes only the branches Make created.
	/// </summary>
	public class InstallerTests : IDisposable
	{
		const string AddIn = @"Software\Microsoft\Office\PowerPoint\Addins\MapPrez";
		const string Key2007 = @"Software\Microsoft\Office\12.0\User Settings\MapPrez2007";
		const string Key2010 = @"Software\Microsoft\Office\14.0\User Settings\MapPrez2010";
		/// <summary>
		/// Suffix appended to Key2007 or Key2010 to build the deepest key the setup leaves in a
		/// version tree; the tests then check the tree root above it.
		/// </summary>
		const string Create = @"\Create\Software\Microsoft\Office\PowerPoint\AddIns\MapPrez";
		static readonly RegistryKey LM = Registry.LocalMachine, CU = Registry.CurrentUser;
		static readonly Dictionary<string, object> Setup = new Dictionary<string, object> {
			{ "CommandLineSafe", 1 }, { "Description", "MapPrez" }, { "FriendlyName", "MapPrez" }, { "LoadBehavior", 3 },
			{ "Manifest", "file:///C:/Program Files/MapPrez/MapPrez.vsto|vstolocal" } };
		/// <summary>
		/// All five value names of Setup; passing it to Make writes every value.
		/// </summary>
		static readonly string[] Five = new List<string>(Setup.Keys).ToArray();
		readonly List<Tuple<RegistryKey, string>> made = new List<Tuple<RegistryKey, string>>();

		/// <summary>
		/// The false argument lets DeleteSubKeyTree skip absent keys instead of throwing.
		/// </summary>
		public InstallerTests()
		{
			foreach (RegistryKey root in new[] { LM, CU })
				foreach (string key in new[] { AddIn, Key2007, Key2010 })
					root.DeleteSubKeyTree(key, false);
		}

		public void Dispose()
		{
			foreach (var m in made) m.Item1.DeleteSubKeyTree(m.Item2, false);
		}

		// Creates the key with the named values as the setup writes them, noting its highest new ancestor for Dispose.
		void Make(RegistryKey root, string path, params string[] names)
		{
			// Walks the prefixes at each backslash, shortest first, and stops at the first missing
			// one; e.g. if only Software\Microsoft\Office exists, top becomes the 12.0 prefix, so
			// Dispose removes the whole new branch and nothing older; if every ancestor exists,
			// top stays the full path.
			string top = path;
			for (int i = path.IndexOf('\\'); i > 0; i = path.IndexOf('\\', i + 1))
				if (!Has(root, path.Substring(0, i))) { top = path.Substring(0, i); break; }
			made.Add(Tuple.Create(root, top));
			// CreateSubKey also creates missing ancestors; a name not in Setup throws
			// KeyNotFoundException.
			using (RegistryKey k = root.CreateSubKey(path))
				foreach (string n in names) k.SetValue(n, Setup[n]);
		}

		static bool Has(RegistryKey root, string path)
		{
			using (RegistryKey k = root.OpenSubKey(path)) return k != null;
		}

		[Fact]
		public void InstallDeletesMachineKeyWithLoadBehaviorAndSkipsVersionTrees()
		{
			Make(LM, AddIn, "LoadBehavior");
			Make(CU, AddIn, Five);
			Make(LM, Key2007 + Create, Five);
			// A machine key holding LoadBehavior is expected to go, while the version tree and the
			// user key stay.
			new InstallerCustomActions.Installer1().Install(new Hashtable());
			Assert.False(Has(LM, AddIn));
			Assert.True(Has(LM, Key2007 + Create));
			Assert.True(Has(CU, AddIn));
		}

		[Theory]
		[InlineData(true)]
		[InlineData(false)]
		public void InstallWithoutMachineLoadBehaviorDeletesVersionTreesOnlyWithUserKey(bool userKey)
		{
			Make(LM, AddIn, "Description");
			if (userKey) Make(CU, AddIn, Five);
			Make(LM, Key2007 + Create, Five);
			Make(LM, Key2010 + Create, Five);
			new InstallerCustomActions.Installer1().Install(new Hashtable());
			Assert.True(Has(LM, AddIn));
			// The version trees go exactly when the user key exists; the machine key without
			// LoadBehavior stays either way.
			Assert.Equal(!userKey, Has(LM, Key2007));
			Assert.Equal(!userKey, Has(LM, Key2010));
		}

		[Theory]
		[InlineData(Key2007)]
		[InlineData(Key2010)]
		[InlineData(null)]
		public void UninstallDeletesUserTreeAndGeneratedValuesOnlyWhenTreeFound(string tree)
		{
			if (tree != null) Make(CU, tree + Create, Five);
			Make(CU, AddIn, Five);
			new InstallerCustomActions.Installer1().Uninstall(new Hashtable());
			// With a null tree only the value count is checked: the user key keeps all five
			// values, while a found tree strips every value from it.
			Assert.False(tree != null && Has(CU, tree));
			using (RegistryKey k = CU.OpenSubKey(AddIn))
				Assert.Equal(tree == null ? 5 : 0, k.GetValueNames().Length);
		}
	}
}
