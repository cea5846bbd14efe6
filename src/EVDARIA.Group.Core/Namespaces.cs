// Namespaces that the repository files import and use nothing from: declared empty, once each, one a line.
namespace EVDARIA.Group.Common.Common { }
namespace EVDARIA.Group.Common.DynamicCoding { }
namespace EVDARIA.Group.Core.AppCode { }
namespace EVDARIA.Group.Core.DataAccess.BusinessObject { }
namespace EVDARIA.Group.Core.DataAccess.DataContext { }
namespace EVDARIA.Group.Core.DataAccess.Entity { }
namespace EVDARIA.Group.Core.DataAccess.InputViewModel { }
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.AccsCharges { }
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.AWBVM { }
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.BillingVM { }
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.FetchRateVM.DOORDLY { }
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.FetchRateVM.ECSTAX { }
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.FetchRateVM.FRT_RATE { }
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.FetchRateVM.MISC { }
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.FetchRateVM.STAX { }
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.FetchRateVM.SURCHARGE { }
namespace EVDARIA.Group.Core.DataAccess.ResponseViewModel.FetchRateVM.TOLL { }
