/*
 * Connects the game to Unity IAP for one product, "unlock_all", and passes store results on
 * through four events and a game notification. Initialize registers the product and starts a
 * 15-second DOTween timer that retries setup. OnInitialized stores the store controller and the
 * Apple extensions, stops the timer and sets Initialized. Purchase, GetPrice, HasProduct and
 * CheckRecovery read storeCtrl, and Restore reads aplExt, so those calls need OnInitialized to
 * have run first. Every member first checks its static XLua DelegateBridge; when the bridge is
 * set, the whole call goes to it and the C# body is skipped.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using XLua;

public class KitchenIAPUnity : IKitchenIAP, global::UnityEngine.Purchasing.IStoreListener {
	/// <summary>
	/// Backing field for Initialized; it becomes true only in OnInitialized.
	/// </summary>
	[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
	private bool xh;

	/// <summary>
	/// Backing field for OnMessage; it receives user-facing text, mostly localized through
	/// IAPServiceManager.
	/// </summary>
	[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
	private System.Action<string> xi;

	/// <summary>
	/// Backing field for PurchaseFailed; it is invoked with the id of the product that failed.
	/// </summary>
	[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
	private System.Action<string> xj;

	/// <summary>
	/// Backing field for PurchaseSuccess; it is invoked with the id of the purchased product.
	/// </summary>
	[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
	private System.Action<string> xk;

	/// <summary>
	/// Backing field for RestoreStatus; it is invoked with the raw success flag from the Apple
	/// restore callback.
	/// </summary>
	[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
	private System.Action<bool> xl;
	/// <summary>
	/// Null until OnInitialized assigns it, so any store query made earlier throws a
	/// NullReferenceException.
	/// </summary>
	private global::UnityEngine.Purchasing.IStoreController storeCtrl;
	private global::UnityEngine.Purchasing.IAppleExtensions aplExt;
	/// <summary>
	/// The pending 15-second retry call; OnInitialized kills it if it is still playing.
	/// </summary>
	private global::DG.Tweening.Tween timer;
	/// <summary>
	/// Counts timer-driven retries; OnTimer stops retrying once the count passes 3.
	/// </summary>
	private int initNumber;
	private static DelegateBridge _c__Hotfix0_ctor;
	private static DelegateBridge __Hotfix0_get_Initialized;
	private static DelegateBridge __Hotfix0_set_Initialized;
	private static DelegateBridge __Hotfix0_add_OnMessage;
	private static DelegateBridge __Hotfix0_remove_OnMessage;
	private static DelegateBridge __Hotfix0_add_PurchaseFailed;
	private static DelegateBridge __Hotfix0_remove_PurchaseFailed;
	private static DelegateBridge __Hotfix0_add_PurchaseSuccess;
	private static DelegateBridge __Hotfix0_remove_PurchaseSuccess;
	private static DelegateBridge __Hotfix0_add_RestoreStatus;
	private static DelegateBridge __Hotfix0_remove_RestoreStatus;
	private static DelegateBridge __Hotfix0_SetProductConsumable;
	private static DelegateBridge __Hotfix0_SetProductNonConsumable;
	private static DelegateBridge __Hotfix0_Initialize;
	private static DelegateBridge __Hotfix0_OnTimer;
	private static DelegateBridge __Hotfix0_Purchase;
	private static DelegateBridge __Hotfix0_Restore;
	private static DelegateBridge __Hotfix0_GetPrice;
	private static DelegateBridge __Hotfix0_HasProduct;
	private static DelegateBridge __Hotfix0_OnInitialized;
	private static DelegateBridge __Hotfix0_OnInitializeFailed;
	private static DelegateBridge __Hotfix0_OnPurchaseFailed;
	private static DelegateBridge __Hotfix0_ProcessPurchase;
	private static DelegateBridge __Hotfix0_GetPurchKey;
	private static DelegateBridge __Hotfix0_CheckRecovery;

	public KitchenIAPUnity() {
		// Goes through the property setter, so a hotfixed setter also sees this starting value.
		this.Initialized = false;
		if (_c__Hotfix0_ctor != null) {
			_c__Hotfix0_ctor.__Gen_Delegate_Imp25(this);
		}
	}

	public bool Initialized {
		get {
			if (__Hotfix0_get_Initialized != null) {
				return __Hotfix0_get_Initialized.__Gen_Delegate_Imp20(this);
			} else {
				return this.xh;
			}
		}

		private set {
			if (__Hotfix0_set_Initialized != null) {
				__Hotfix0_set_Initialized.__Gen_Delegate_Imp44(this, value);
			} else {
				this.xh = value;
			}
		}
	}

	/// <summary>
	/// Each add and remove reads the field, builds the combined or reduced delegate, and swaps it
	/// in only if the field still holds what was read. Otherwise it loops with the newer value, so
	/// concurrent subscribers cannot overwrite each other.
	/// </summary>
	public event Action<string> OnMessage {
		add {
			if (__Hotfix0_add_OnMessage != null) {
				__Hotfix0_add_OnMessage.__Gen_Delegate_Imp46(this, value);
			} else {
				Action<string> a, b;
				a = this.xi;
				do {
					b = a;
					a = System.Threading.Interlocked.CompareExchange(ref this.xi, (Action<string>)global::System.Delegate.Combine(b, value), a);
				} while ((object)a != (object)b);
			}
		}

		remove {
			if (__Hotfix0_remove_OnMessage != null) {
				__Hotfix0_remove_OnMessage.__Gen_Delegate_Imp46(this, value);
			} else {
				Action<string> a, b;
				a = this.xi;
				do {
					b = a;
					a = System.Threading.Interlocked.CompareExchange(ref this.xi, (Action<string>)global::System.Delegate.Remove(b, value), a);
				} while ((object)a != (object)b);
			}
		}
	}

	public event Action<string> PurchaseFailed {
		add {
			if (__Hotfix0_add_PurchaseFailed != null) {
				__Hotfix0_add_PurchaseFailed.__Gen_Delegate_Imp46(this, value);
			} else {
				Action<string> a, b;
				a = this.xj;
				do {
					b = a;
					a = System.Threading.Interlocked.CompareExchange(ref this.xj, (Action<string>)global::System.Delegate.Combine(b, value), a);
				} while ((object)a != (object)b);
			}
		}

		remove {
			if (__Hotfix0_remove_PurchaseFailed != null) {
				__Hotfix0_remove_PurchaseFailed.__Gen_Delegate_Imp46(this, value);
			} else {
				Action<string> a, b;
				a = this.xj;
				do {
					b = a;
					a = System.Threading.Interlocked.CompareExchange(ref this.xj, (Action<string>)global::System.Delegate.Remove(b, value), a);
				} while ((object)a != (object)b);
			}
		}
	}

	public event Action<string> PurchaseSuccess {
		add {
			if (__Hotfix0_add_PurchaseSuccess != null) {
				__Hotfix0_add_PurchaseSuccess.__Gen_Delegate_Imp46(this, value);
			} else {
				Action<string> a, b;
				a = this.xk;
				do {
					b = a;
					a = System.Threading.Interlocked.CompareExchange(ref this.xk, (Action<string>)global::System.Delegate.Combine(b, value), a);
				} while ((object)a != (object)b);
			}
		}

		remove {
			if (__Hotfix0_remove_PurchaseSuccess != null) {
				__Hotfix0_remove_PurchaseSuccess.__Gen_Delegate_Imp46(this, value);
			} else {
				Action<string> a, b;
				a = this.xk;
				do {
					b = a;
					a = System.Threading.Interlocked.CompareExchange(ref this.xk, (Action<string>)global::System.Delegate.Remove(b, value), a);
				} while ((object)a != (object)b);
			}
		}
	}

	public event Action<bool> RestoreStatus {
		add {
			if (__Hotfix0_add_RestoreStatus != null) {
				__Hotfix0_add_RestoreStatus.__Gen_Delegate_Imp46(this, value);
			} else {
				Action<bool> a, b;
				a = this.xl;
				do {
					b = a;
					a = System.Threading.Interlocked.CompareExchange(ref this.xl, (Action<bool>)global::System.Delegate.Combine(b, value), a);
				} while ((object)a != (object)b);
			}
		}

		remove {
			if (__Hotfix0_remove_RestoreStatus != null) {
				__Hotfix0_remove_RestoreStatus.__Gen_Delegate_Imp46(this, value);
			} else {
				Action<bool> a, b;
				a = this.xl;
				do {
					b = a;
					a = System.Threading.Interlocked.CompareExchange(ref this.xl, (Action<bool>)global::System.Delegate.Remove(b, value), a);
				} while ((object)a != (object)b);
			}
		}
	}

	[Talmenix.Uno.LogCat.MethodEntryAttribute("内购可消耗")]
	private static void SetProductConsumable() {
		if (__Hotfix0_SetProductConsumable != null) {
			__Hotfix0_SetProductConsumable.__Gen_Delegate_Imp8();
		} else {
			global::UnityEngine.PlayerPrefs.SetInt("consumable_test", 1);
			global::UnityEngine.Debug.Log("设置完毕,请重启游戏");
		}
	}

	[Talmenix.Uno.LogCat.MethodEntryAttribute("内购不可消耗")]
	private static void SetProductNonConsumable() {
		if (__Hotfix0_SetProductNonConsumable != null) {
			__Hotfix0_SetProductNonConsumable.__Gen_Delegate_Imp8();
		} else {
			global::UnityEngine.PlayerPrefs.SetInt("consumable_test", 0);
			global::UnityEngine.Debug.Log("设置完毕,请重启游戏");
		}
	}

	public void Initialize() {
		if (__Hotfix0_Initialize != null) {
			__Hotfix0_Initialize.__Gen_Delegate_Imp25(this);
		} else {
			// The timer starts before the store call, so if neither initialization callback
			// arrives within 15 seconds, OnTimer runs Initialize again.
			this.timer = global::DG.Tweening.DOVirtual.DelayedCall(15f, this.OnTimer);
			var module = global::UnityEngine.Purchasing.StandardPurchasingModule.Instance();
			var builder = global::UnityEngine.Purchasing.ConfigurationBuilder.Instance(module);
			var consumableType = global::UnityEngine.Purchasing.ProductType.NonConsumable;
			if (Talmenix.Uno.LazyEasyAccess<Talmenix.Uno.BasicEntry>.Ins.IsDebugBuild()) {
				// A missing key reads as 0, so debug builds default to non-consumable, and only a
				// stored value above 0 selects consumable.
				consumableType = global::UnityEngine.PlayerPrefs.GetInt("consumable_test") > 0 ? global::UnityEngine.Purchasing.ProductType.Consumable : global::UnityEngine.Purchasing.ProductType.NonConsumable;
			}

			// The one product id "unlock_all" maps to a per-store id: the Apple id comes from
			// GetPurchKey and Google Play uses "purchase_1.0".
			builder.AddProduct("unlock_all", consumableType, new global::UnityEngine.Purchasing.IDs() {
				{ this.GetPurchKey(), "AppleAppStore" },
				{ "purchase_1.0", "GooglePlay" }
			});
			// Returns at once; the result arrives later through OnInitialized or
			// OnInitializeFailed on this object.
			global::UnityEngine.Purchasing.UnityPurchasing.Initialize(this, builder);
		}
	}

	private void OnTimer() {
		if (__Hotfix0_OnTimer != null) {
			__Hotfix0_OnTimer.__Gen_Delegate_Imp25(this);
		} else {
			// Starting from 0, firings while the count is 0 to 3 increment it and reinitialize;
			// once it reaches 4, later firings return without acting.
			if (initNumber > 3) {
				return;
			}

			this.initNumber++;
			this.timer = global::DG.Tweening.DOVirtual.DelayedCall(15f, this.OnTimer);
			this.Initialize();
		}
	}

	public void Purchase(string id) {
		if (__Hotfix0_Purchase != null) {
			__Hotfix0_Purchase.__Gen_Delegate_Imp46(this, id);
		} else {
			// An unknown id gives null and the call does nothing, raising no event; a real attempt
			// reports later through ProcessPurchase or OnPurchaseFailed.
			var product = this.storeCtrl.products.WithID(id);
			if (product != null) {
				global::UnityEngine.Debug.Log("purchasing: " + product.definition.id);
				this.storeCtrl.InitiatePurchase(product);
			}
		}
	}

	public void Restore() {
		if (__Hotfix0_Restore != null) {
			__Hotfix0_Restore.__Gen_Delegate_Imp25(this);
		} else {
			// The callback raises RestoreStatus with the raw flag first, then sends a localized
			// success or failure text through OnMessage.
			this.aplExt.RestoreTransactions((success) => {
				if (this.xl != null) {
					this.xl(success);
				}

				if (success) {
					global::UnityEngine.Debug.Log("恢复成功");
					if (this.xi != null) {
						this.xi(IAPServiceManager.GetLocalizedString("restore_success"));
					}
				} else
				{
					global::UnityEngine.Debug.Log("恢复失败");
					if (this.xi != null) {
						this.xi(IAPServiceManager.GetLocalizedString("restore_failed"));
					}
				}
			});
		}
	}

	public string GetPrice(string id) {
		if (__Hotfix0_GetPrice != null) {
			return __Hotfix0_GetPrice.__Gen_Delegate_Imp40(this, id);
		} else {
			var product = this.storeCtrl.products.WithID(id);
			if (product != null) {
				// Returns the price string already formatted by the store; an unknown id returns
				// null.
				return product.metadata.localizedPriceString;
			}

			return null;
		}
	}

	public bool HasProduct(string id) {
		if (__Hotfix0_HasProduct != null) {
			return __Hotfix0_HasProduct.__Gen_Delegate_Imp75(this, id);
		} else {
			// Returns hasReceipt of the first product whose id matches, and false when no product
			// matches.
			var ps = this.storeCtrl.products.all;
            foreach (var product in ps) {
				if (product.definition.id == id) {
					return product.hasReceipt;
				}
			}

			return false;
		}
	}

	public void OnInitialized(global::UnityEngine.Purchasing.IStoreController controller, global::UnityEngine.Purchasing.IExtensionProvider extensions) {
		if (__Hotfix0_OnInitialized != null) {
			__Hotfix0_OnInitialized.__Gen_Delegate_Imp62(this, controller, extensions);
		} else {
			global::UnityEngine.Debug.LogError("IAP initialized");
			// The timer is killed only while it is still pending, since a timer that has already
			// fired has done its work.
			if (this.timer != null && this.timer.IsPlaying()) {
				this.timer.Kill();
				this.timer = null;
			}

			this.storeCtrl = controller;
			this.aplExt = extensions.GetExtension<global::UnityEngine.Purchasing.IAppleExtensions>();
			// Set only after storeCtrl and aplExt are assigned, so code that checks Initialized
			// can use both.
			this.Initialized = true;
			var ps = this.storeCtrl.products.all;
			foreach (var product in ps) {
				// Full metadata is logged only for products that can be bought, while receipt
				// status is logged for every product.
				if (product.availableToPurchase) {
					global::UnityEngine.Debug.Log(string.Join(" - ",
							new[] {
						product.metadata.localizedTitle,
						product.metadata.localizedDescription,
						product.metadata.isoCurrencyCode,
						((decimal)product.metadata.localizedPrice).ToString(),
						product.metadata.localizedPriceString,
						product.transactionID,
						product.receipt
					}));
				}

				global::UnityEngine.Debug.Log("" + product.definition.id + " hasReceipt: " + product.hasReceipt);
			}
		}
	}

	public void OnInitializeFailed(global::UnityEngine.Purchasing.InitializationFailureReason error) {
		if (__Hotfix0_OnInitializeFailed != null) {
			__Hotfix0_OnInitializeFailed.__Gen_Delegate_Imp149(this, error);
		} else {
			// The failure reason goes to OnMessage as raw enum text rather than localized text;
			// Initialized stays false, and the retry timer is not stopped here.
			global::UnityEngine.Debug.Log(error.ToString());
			if (this.xi != null) {
				this.xi(error.ToString());
			}
		}
	}

	public void OnPurchaseFailed(global::UnityEngine.Purchasing.Product i, global::UnityEngine.Purchasing.PurchaseFailureReason p) {
		if (__Hotfix0_OnPurchaseFailed != null) {
			__Hotfix0_OnPurchaseFailed.__Gen_Delegate_Imp150(this, i, p);
		} else {
			// OnMessage receives a localized prefix followed by the reason, then PurchaseFailed
			// receives the product id.
			global::UnityEngine.Debug.LogError("购买失败: " + p.ToString());
			if (this.xi != null) {
				this.xi(IAPServiceManager.GetLocalizedString("purchase_failed") + p.ToString());
			}

			if (this.xj != null) {
				this.xj(i.definition.id);
			}
		}
	}

	public global::UnityEngine.Purchasing.PurchaseProcessingResult ProcessPurchase(global::UnityEngine.Purchasing.PurchaseEventArgs e) {
		if (__Hotfix0_ProcessPurchase != null) {
			return __Hotfix0_ProcessPurchase.__Gen_Delegate_Imp151(this, e);
		} else {
			// The order is OnMessage, then PurchaseSuccess, then the game-wide "iap_success"
			// notification carrying the product id.
			global::UnityEngine.Debug.Log("Purchase OK: " + e.purchasedProduct.definition.id);
			global::UnityEngine.Debug.Log("Receipt: " + e.purchasedProduct.receipt);
			if (this.xi != null) {
				this.xi(IAPServiceManager.GetLocalizedString("purchase_success"));
			}

			if (this.xk != null) {
				this.xk(e.purchasedProduct.definition.id);
			}

			global::GNotify.GAME.Send("iap_success", this, e.purchasedProduct.definition.id);
			// Returning Complete marks the transaction as finished, so Unity IAP does not hold it
			// as pending to deliver again.
			return global::UnityEngine.Purchasing.PurchaseProcessingResult.Complete;
		}
	}

	private string GetPurchKey() {
		if (__Hotfix0_GetPurchKey != null) {
			return __Hotfix0_GetPurchKey.__Gen_Delegate_Imp63(this);
		} else {
			// Picks the Apple product id according to whether the shared BasicEntry instance
			// reports the Arabic app.
			if (Talmenix.Uno.BasicEntryInternalExt.IsArabicApp(Talmenix.Uno.LazyEasyAccess<Talmenix.Uno.BasicEntry>.Ins)) {
				return "YOUR_APPLE_PRODUCT_ID_ARABIC";
			} else {
				return "YOUR_APPLE_PRODUCT_ID";
			}
		}
	}

	public void CheckRecovery() {
		if (__Hotfix0_CheckRecovery != null) {
			__Hotfix0_CheckRecovery.__Gen_Delegate_Imp25(this);
		} else {
			// When the store already holds a receipt for "unlock_all", this sends the same
			// "iap_success" notification as ProcessPurchase, so listeners grant the unlock without
			// a new purchase.
			bool hasUnlockAll = this.HasProduct("unlock_all");
			if (hasUnlockAll) {
				global::GNotify.GAME.Send("iap_success", this, "unlock_all");
			}
		}
	}
}
