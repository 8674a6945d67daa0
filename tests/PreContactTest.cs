/*
 * Runs the first scene against the in-process server and checks what the pre-contact step loads:
 * each local table must match the server's data set, or the language data for the saved language,
 * and the scene must go on to the title. A second test points the client at a closed port and
 * checks that the failed connection neither completes nor logs a connection or an exception.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PreContactTest
{
	[Fact]
	public void FirstSceneDownloadsTheDataSetAndMovesOnToTheTitle()
	{
		using (Game game = new Game())
		{
			Host.LoadScene(Scenes.First);
			PreContact pre = Host.Find("PreContact").GetComponent<PreContact>();
			game.RunUntil(() => pre.isContactComplete, "the local data");
			game.RunUntil(() => TitleCommand.instance != null, "the title scene");

			Defined.XMLDataSet data = game.server.data.dataSet;
			// Tank table items come out sorted by index, so the server's list is sorted before
			// comparing.
			Assert.Equal(data.tanks.Select(t => t.index).OrderBy(i => i), TankTable.instance.items.Select(t => t.index));
			Assert.Equal(data.APCs.Count, APCTable.instance.items.Count);
			Assert.Equal(data.cards.Count, CardTable.instance.items.Count);
			Assert.Equal(data.dropItems.Count, DropItemTable.instance.items.Count);
			Assert.Equal(data.campains.Count, CampainInfoTable.instance.items.Count);
			Assert.Equal(data.config.minFireTime, GameOptionData.instance.MinFireTime);
			Assert.Equal(data.config.ingameAPCRewardCopperChance, GameOptionData.instance.chanceCopper);
			// Gem prices come from the server's language data, picked by the saved language.
			Assert.Equal(game.server.data.localData[SaveData.instance.info.langType].gemPrice.Count, GemPriceTable.instance.items.Count);
			Assert.NotEmpty(GemPriceTable.instance.items);
			// The tables live on under the persistent "Table" object.
			Assert.Same(GameObject.Find("Table").transform, TankTable.instance.transform.parent);
			Assert.Contains("Updated Xml Data!", game.log.ToString());
			Assert.Contains("Updated Language Data!!", game.log.ToString());
		}
	}

	[Fact]
	public void WithoutAServerTheStartGoesOnWithoutData()
	{
		using (Game game = new Game(false))
		{
			// Binding to port 0 and stopping at once gives a port number that was just free, so
			// the client's connection is refused.
			System.Net.Sockets.TcpListener unused = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
			unused.Start();
			Shared.serverPort = (ushort)((System.Net.IPEndPoint)unused.LocalEndpoint).Port;
			unused.Stop();

			Host.LoadScene(Scenes.First);
			// Two seconds of frames: the refused connection stops nothing.
			Host.RunUntil(() => false, 2);
			Assert.False(Host.Find("PreContact").GetComponent<PreContact>().isContactComplete);
			// The refused join is not taken for a connection.
			Assert.DoesNotContain("PreContact, Connected..", game.log.ToString());
			Assert.DoesNotContain("Updated Xml Data!", game.log.ToString());
			Assert.DoesNotContain("Exception", game.log.ToString());
		}
	}
}
